using UnityEngine;

/// <summary>
/// The rod in the scene: its state follows the fishing phase, and the lesson can hold it still.
/// </summary>
public class RodObject : MonoBehaviour
{
	public ROD_STATE m_eRodState;
	public bool m_bPause;

	public void SetRodState(ROD_STATE eState)
	{
		m_eRodState = eState;
	}

	/// <summary>
	/// A rod caught mid-jerk goes back to pulling.
	/// </summary>
	public void ResetJerkingVariable()
	{
		if (m_eRodState == ROD_STATE.Jerking || m_eRodState == ROD_STATE.PostJerking)
		{
			m_eRodState = ROD_STATE.Pulling;
		}
	}

	public void Pause()
	{
		m_bPause = true;
	}

	public void Resume()
	{
		m_bPause = false;
	}
}
