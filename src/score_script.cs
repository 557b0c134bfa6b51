/*
 * An empty MonoBehaviour; attaching it adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class score_script : MonoBehaviour 
{
    
}
