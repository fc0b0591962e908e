using UnityEngine;
using UnityEngine.EventSystems;

namespace evlera
{
    /// <summary>
    /// A held item that can be dragged; it settles into parentTransform when the drag ends.
    /// </summary>
    public class ItemPrefabController : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public int itemId;
        public Transform parentTransform;
        public bool isDrag;

        public void OnBeginDrag(PointerEventData eventData)
        {
            parentTransform = transform.parent;
            isDrag = true;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!isDrag) return;
            transform.position = eventData.position;
        }

        /// <summary>
        /// A drop zone that took the item has set parentTransform to itself; otherwise the item goes
        /// back where it came from.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            transform.SetParent(parentTransform, false);
            transform.localPosition = Vector3.zero;
            isDrag = false;
        }
    }
}
