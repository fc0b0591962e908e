/*
 * OnClickWindow plays the Open state of this object's Animator.
 */
using UnityEngine;

namespace evlera
{
    public class WindowController : MonoBehaviour
    {
        public void OnClickWindow()
        {
            GetComponent<Animator>().Play("Open");
        }
    }
}
