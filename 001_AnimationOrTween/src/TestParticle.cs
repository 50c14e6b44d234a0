/*
 * Shows particle effects through the ParticleEffManager on the same GameObject, one at a fixed
 * point or, while m_bCreateMoveHor is set, a MoveHor effect each frame.
 */
using UnityEngine;

public class TestParticle : MonoBehaviour {

    private  bool m_bCreateMoveHor = false;

	// Use this for initialization
	void Start () {
	}
	
	void Update ()
    {
        if (m_bCreateMoveHor)
        {
            // Moves 0.2 units per second along x, so the effect trails to the right.
            vcPos.x += Time.deltaTime * 0.2f;
            GetParicleEffManager().ShowEffect(ParticleEffType.MoveHor, vcPos);
        }
	}

    private void OnGUI()
    {
    }
    
    private void CreateEffect(ParticleEffType eType)
    {
        vcPos = new Vector3(0f, 1f, -3);
        GetParicleEffManager().ShowEffect(eType,vcPos);

    }

    private Vector3 vcPos;
    private ParticleEffManager GetParicleEffManager()
    {
        return this.gameObject.GetComponent<ParticleEffManager>();
    }
}
