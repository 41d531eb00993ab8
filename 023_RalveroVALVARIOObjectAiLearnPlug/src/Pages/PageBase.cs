using System.Windows.Forms;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>A page of the learning screen.</summary>
    internal class PageBase : UserControl
    {
        protected CommonSeq Seq { get; private set; }

        /// <summary>Called once the page is shown.</summary>
        public virtual void Init(CommonSeq seq)
        {
            Seq = seq;
        }

        public virtual void Draw()
        {
        }

        /// <summary>Called before another page is shown: the page hands its edits to Seq (throws to stay).</summary>
        public virtual void OnPageLeaving()
        {
        }
    }
}
