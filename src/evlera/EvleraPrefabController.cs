using System.Collections;
using UnityEngine;

namespace evlera
{
    public class EvleraPrefabController : MonoBehaviour
    {
        /// <summary>
        /// Plays the catch animation and waits for it to end.
        /// </summary>
        public IEnumerator PlayCatch()
        {
            GetComponent<Animator>().Play("Catch");
            yield return new WaitForSeconds(1f);
        }
    }
}
