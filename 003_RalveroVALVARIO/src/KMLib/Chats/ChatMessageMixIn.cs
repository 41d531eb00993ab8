/*
 * Downloads a chat attachment through the app service and opens it from a local ChatDocuments
 * folder. The public extension runs the fetch inside Skin.Async and Skin.Progress, passing the
 * message's thread id, the message id and the attachment id. The private overload then saves the
 * bytes under a file name taken from the attachment name and hands that file to Process.Start.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System;

namespace Ralvero.VALVARIO.KMLib.Chats
{
    // SELSAREN-MICS Lib 自動対訳 (スキャン日時 2022/06/07 14:19:41)
    #region 自動対訳
    // I18N: #chat/ChatMessage #18218 [94] 添付ファイルを開く
    // I18N: #chat/ChatMessage #18219 [49] ダウンロード中
    // I18N: #chat/ChatMessage #18220 [69] 添付ファイルを開くのに失敗しました。
    // I18N: #chat/ChatMessage #18221 [94] Open Attachment File
    // I18N: #chat/ChatMessage #18222 [49] Download in progress
    // I18N: #chat/ChatMessage #18223 [69] Failed to open attachment file.
    #endregion

    public static class ChatMessageMixIn
    {
        public static void OpenAttachment(this ChatMessage msg, string attachmentName, string attachmentId) => Skin.Async(() =>
        {
            Skin.Progress(ResStr(1), () =>
            {
                var args = new GetChatAttachmentArgs();
                args.ThreadId = msg.ThreadId;
                args.MessageId = msg.Id;
                args.AttachmentId = attachmentId;
                var bytes = App.Service.GetChatAttachment(args);
                OpenAttachment(attachmentName, bytes);
            });
        });

        private static void OpenAttachment(string attachmentName, byte[] bytes)
        {
            var dir = DownloadDir;
            // GetFileName drops any directory part of the name and ToUniqueName picks the final
            // file; the check below then rejects any result whose full path is not directly inside
            // ChatDocuments.
            var file = dir.GetFile(System.IO.Path.GetFileName(attachmentName)).ToUniqueName();
            if (!IsDirectChild(dir, file))
            {
                throw new InvalidOperationException(attachmentName);
            }
            file.WriteAllBytes(bytes);
            System.Diagnostics.Process.Start(file.FullName);
        }

        private static bool IsDirectChild(System.IO.DirectoryInfo dir, System.IO.FileInfo file)
        {
            var separators = new[] { System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar };
            // Both paths go through GetFullPath and lose trailing separators, and the compare
            // ignores case, so "C:\Docs\ChatDocuments\" and "c:\docs\chatdocuments" count as the
            // same folder.
            var parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file.FullName));
            if (parent == null) return false;
            return string.Equals(parent.TrimEnd(separators), System.IO.Path.GetFullPath(dir.FullName).TrimEnd(separators), StringComparison.OrdinalIgnoreCase);
        }

        private static System.IO.DirectoryInfo DownloadDir
        {
            get
            {
                var dir = App.DocPath.ToDir().GetDirectory("ChatDocuments");
                // Called on every access so the folder exists before a file is written into it.
                dir.Create();
                return dir;
            }
        }

        private static string ResStr(int no) => App.ResStr.Get(nameof(ChatMessageMixIn), no);
    }
}
