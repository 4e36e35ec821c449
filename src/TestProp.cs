/*
 * Tags a GameObject with one of two prop types, chosen in the Inspector.
 */
using UnityEngine;

public class TestProp : MonoBehaviour {

    public enum PropType
    {
        TreeBall_1,
        TreeBall_2,
    
    }

    public PropType propType;

}
