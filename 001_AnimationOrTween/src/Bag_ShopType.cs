/// <summary>
/// Holds static bag item and view type settings; the view type starts as Bag.
/// </summary>
public class Bag_ShopType {

  public static BagViewItemType ITEMTYPE;

  public static BagViewType VIEWTYPE = BagViewType.Bag;


}
