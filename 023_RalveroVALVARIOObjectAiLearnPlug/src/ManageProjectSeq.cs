using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>プロジェクト管理: choose a saved project, then the same steps as a new one.</summary>
    internal class ManageProjectSeq : CommonSeq
    {
        public override List<Type> UsingPages => new List<Type>
        {
            typeof(ManageProjectPage), typeof(UploadPage), typeof(AnnotationConfigPage), typeof(AnnotationPage), typeof(LearnPage),
        };
    }
}
