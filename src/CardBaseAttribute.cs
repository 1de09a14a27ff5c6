/// <summary>
/// Five plain base stats of a card, each starting at 0.
/// </summary>
public class CardBaseAttribute
{
    public int hp;
    public int attack;
    public int defecse;
    public int magic;
    public int agile;
}
