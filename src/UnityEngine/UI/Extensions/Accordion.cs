using UnityEngine.EventSystems;

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// Adding this component also adds the VerticalLayoutGroup, ContentSizeFitter and ToggleGroup
    /// it requires. Unity will not remove them while it is present.
    /// </summary>
    [RequireComponent(typeof(VerticalLayoutGroup))]
    [RequireComponent(typeof(ContentSizeFitter))]
    [RequireComponent(typeof(ToggleGroup))]
    [AddComponentMenu("UI/Extensions/Accordion/Accordion Group")]
    public class Accordion : MonoBehaviour
    {
        /// <summary>
        /// Unless set in the inspector, this defaults to Instant, the first value of Transition.
        /// </summary>
        [SerializeField]
        private Transition m_Transition; 
        [SerializeField]
        private float m_TransitionDuration = 0.3f;        

        public Transition transition { get { return m_Transition; } set { m_Transition = value; } }       //Sets the transition mode for the accordion that is currently selected.
        public float transitionDuration { get { return m_TransitionDuration; } set { m_TransitionDuration = value; } }       //Sets the duration of the selected transition mode.

        public enum Transition
        {
            Instant,
            Tween
        }
    } 
}
