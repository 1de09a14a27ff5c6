/// <summary>
/// Where a GoodsView shows its goods.
/// </summary>
public enum ICONTYPE
{
    BEASTSOULSTORE,
}
