using UnityEngine;

/// <summary>
/// Lesson summary picture: one child per lesson, named after UserInfo.LessonInGame; only the
/// current lesson's child is shown.
/// </summary>
public class LessonSummary : MonoBehaviour
{
	public GameObject mGo;
	public Transform mTm;

	void Awake()
	{
		mGo = gameObject;
		mTm = transform;
	}

	public void EnableSummaryObject()
	{
		string strLesson = UserInfo.eCurrLesson_InGame.ToString();
		foreach (Transform tm in mTm)
		{
			tm.gameObject.SetActive(tm.name == strLesson);
		}
	}

	public void DisableSummaryObject()
	{
		foreach (Transform tm in mTm)
		{
			tm.gameObject.SetActive(false);
		}
	}
}
