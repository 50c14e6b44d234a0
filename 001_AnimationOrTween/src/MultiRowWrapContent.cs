/*
 * Lays out NGUI wrap-content children as a grid of RowNum items per row, starting from a fixed
 * first position and stepping by fixed cell sizes. ResetChildPositions places each child and then
 * calls UpdateItem, which works the data index back out from the child's position and passes it to
 * onInitializeItem. SortBasedOnScrollMovement first collects the active children and then lays
 * them out. WrapContent does not move any child. It only turns children on or off by their
 * distance from the panel centre, and it calls UpdateItem only while mFirstTime is set.
 */
using UnityEngine;

public class MultiRowWrapContent : UIWrapContent {
  /// <summary>
  /// Items per row: i % RowNum gives the column and i / RowNum gives the row. WrapContent sets this
  /// back to 3 every time it runs.
  /// </summary>
  public int RowNum = 3;
  private int minIndex;
  private int maxIndex = 100;
  /// <summary>
  /// Cell steps. The vertical step also adds the 20-unit gap h; the horizontal gap w is 0.
  /// </summary>
  private const int NXSIZE = 300;
  private const int NYSIZE = 435;

  /// <summary>
  /// 获取第一个item的坐标，具体位置坐标取决于你第一个item的位置
  /// </summary>
  /// <returns></returns>
  private Vector3 GetFirstPos() {
    var v3 = new Vector3();

    v3.x = -308;
    v3.y = 120;
    return v3;
  }

  /// <summary>
  //矩阵排序，根据行和列设置，三行三列的话index=0在[0,0],index=1在[0,1],index=2在[0,2],index=3在[1,0]依次类推
  /// </summary>
  protected override void ResetChildPositions() {
    var pos = GetFirstPos();
    // Example with RowNum 3 and i = 4: column 1, row 1, so x = -308 + 300 = -8 and y = 120 - 20 -
    // 435 = -335.
    int w = 0, h = 20;
    int nXSIZE = NXSIZE; //图片X
    int nYSIZE = NYSIZE; //图片Y

    for (int i = 0, imax = mChildren.size; i < imax; ++i) {
      Transform t = mChildren[i];

      int nColIdx = i % RowNum; //列号
      int nRowIdx = i / RowNum; //行号

      float x = pos.x + w * nColIdx + nXSIZE * nColIdx;
      float y = pos.y - h * nRowIdx - nYSIZE * nRowIdx;

      t.localPosition = new Vector3(x, y, 0f);

      UpdateItem(t, i);
    }
  }

  /// <summary>
  /// 这里处理item的编号方式，根据找到的每个元素的X，Y坐标 
  /// 计算他们在矩阵中应该对应的编号，你若要注变成方阵排序，你可以这样写
  /// int xidx = realIndex % columnCount;
  /// int yidx = realIndex / columnCount;
  /// </summary>
  protected override void UpdateItem(Transform item, int index) {
    if (onInitializeItem != null) {
      // realIndex is RowNum * row + column. Row and column are rounded from the offset to the first
      // item divided by the row and column steps.
      var firstPos = GetFirstPos();
      // Inverse of the layout: y = -335 gives (-335 - 120) / 455 = -1, so yindex is 1. x = -8
      // gives 300 / 300 = 1, so xindex is 1 and realIndex = 3 * 1 + 1 = 4. The divisors must match
      // the steps used in ResetChildPositions.
      int yindex = Mathf.Abs(Mathf.RoundToInt((item.localPosition.y - firstPos.y) / (20 + NYSIZE)));
      int xindex = Mathf.Abs(Mathf.RoundToInt((item.localPosition.x - firstPos.x) / NXSIZE));
      int realIndex = RowNum * yindex + xindex;
     
      onInitializeItem(item.gameObject, index, realIndex);
    }
  }

  public override void SortBasedOnScrollMovement() {
    // Without a cached scroll view the children are neither collected nor laid out.
    if (!CacheScrollView()) {
      return;
    }

    // Cache all children and place them in order
    mChildren.Clear();
    for (int i = 0; i < mTrans.childCount; ++i) {
      Transform t = mTrans.GetChild(i);
      // Inactive children are left out, so they are not placed and are not given an index.
      if (!t.gameObject.activeInHierarchy) {
        continue;
      }
      mChildren.Add(t);
    }

    ResetChildPositions();
  }

  public override void WrapContent() {
    RowNum = 3;
    float extents = itemSize * (mChildren.size / RowNum) * 0.5f;
    Vector3[] corners = mPanel.worldCorners;

    // Only corners 0 to 2 are turned into local space; the centre is taken from corners 0 and 2.
    for (int i = 0; i < 3; ++i) {
      Vector3 v = corners[i];
      v = mTrans.InverseTransformPoint(v);
      corners[i] = v;
    }

    Vector3 center = Vector3.Lerp(corners[0], corners[2], 0.5f);
    float extentsX2 = extents * 2;

    if (mHorizontal) {
      // The window is widened by one itemSize on each side, so a child partly outside the clip
      // area stays active.
      float min = corners[0].x - itemSize;
      float max = corners[2].x + itemSize;

      for (int i = 0, imax = mChildren.size; i < imax; ++i) {
        Transform t = mChildren[i];
        float distance = t.localPosition.x - center.x;

        if (mFirstTime) {
          UpdateItem(t, i);
        }

        if (cullContent) {
          // Moves the distance into clip space by adding the panel's clip offset and removing this
          // transform's own offset.
          distance += mPanel.clipOffset.x - mTrans.localPosition.x;
          // A child that is being pressed keeps its current active state.
          if (!UICamera.IsPressed(t.gameObject)) {
            NGUITools.SetActive(t.gameObject, (distance > min && distance < max), false);
          }
        }
      }
    }
    else {
      float min = corners[0].y - itemSize;
      float max = corners[2].y + itemSize;

      for (int i = 0, imax = mChildren.size; i < imax; ++i) {
        Transform t = mChildren[i];
        float distance = t.localPosition.y - center.y;

        if (mFirstTime) {
          UpdateItem(t, i);
        }

        if (cullContent) {
          distance += mPanel.clipOffset.y - mTrans.localPosition.y;
          if (!UICamera.IsPressed(t.gameObject)) {
            NGUITools.SetActive(t.gameObject, (distance > min && distance < max), false);
          }
        }
      }
    }

    // After culling, the scroll view is held inside the panel and its bounds are worked out again.
    mScroll.restrictWithinPanel = true;
    mScroll.InvalidateBounds();
  }
}
