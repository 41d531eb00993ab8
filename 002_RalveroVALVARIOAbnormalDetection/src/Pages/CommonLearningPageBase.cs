using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages
{
    /// <summary>A page of the learning screens; the form hands it its sequence as it is navigated to.</summary>
    internal class CommonLearningPageBase : KmNavigationPage
    {
        protected object SeqObject { get; private set; }

        protected LearningSeq Seq => SeqObject as LearningSeq;

        public virtual void OnNavigating(object seq)
        {
            SeqObject = seq;
        }
    }
}
