// Stand-in for Unity Standard Assets' MotionBlur image effect: keeps its settings; nothing is rendered.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
    public Shader shader;
}
