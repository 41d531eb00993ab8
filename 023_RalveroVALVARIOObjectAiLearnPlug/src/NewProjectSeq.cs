using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>新規プロジェクト: name the project, upload, set the tags, annotate, learn.</summary>
    internal class NewProjectSeq : CommonSeq
    {
        public override List<Type> UsingPages => new List<Type>
        {
            typeof(NewProjectPage), typeof(UploadPage), typeof(AnnotationConfigPage), typeof(AnnotationPage), typeof(LearnPage),
        };
    }
}
