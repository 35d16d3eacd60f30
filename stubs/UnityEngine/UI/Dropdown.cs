using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// Stand-in for the Unity engine's UI dropdown: choosing an option shows its text in the
    /// caption.
    /// </summary>
    public class Dropdown : MonoBehaviour
    {
        private int selected_index;

        public List<OptionData> options = new List<OptionData>();
        public Text captionText;

        public int value
        {
            get { return selected_index; }
            set
            {
                selected_index = value;
                captionText.text = options[value].text;
            }
        }

        /// <summary>
        /// One option of the dropdown.
        /// </summary>
        public class OptionData
        {
            public string text;

            public OptionData(string text)
            {
                this.text = text;
            }
        }
    }
}
