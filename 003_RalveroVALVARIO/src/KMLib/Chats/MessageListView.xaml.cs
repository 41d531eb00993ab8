/*
 * Renders chat messages as MessageView controls in a panel, marking each one as the operator's own
 * or a partner's, and scrolls to the bottom only when the newest message changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Chats;
using GalleVio.ServiceArgses;


namespace Ralvero.VALVARIO.KMLib.Chats
{
    /// <summary>
    /// MessageListView.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageListView : UserControl
    {
        private string PrevLastMsgId { get; set; } = "";
        public MessageListView()
        {
            InitializeComponent();
        }


        public void Draw(IList<ChatMessage> messages, ChatThread thread) =>
            Draw(messages, m => thread.IsCreater(App.Service.OperationUserName) ^ thread.CreaterId != m.CreaterId);
        public void Draw(IList<ChatMessage> messages) => Draw(messages, m => m.CreaterId == App.Service.OperationUserName);
        private void Draw(IList<ChatMessage> messages, Func<ChatMessage, bool> getMineFunc)
        {
            MessagePanel.Children.Clear();
            foreach (var msg in messages)
            {
                var view = new MessageView();
                view.Message = msg;
                view.IsMine = getMineFunc(msg);
                view.Padding = new System.Windows.Thickness(3);
                MessagePanel.Children.Add(view);
            }

            // An empty list yields "", which matches the initial value, so redrawing with the same
            // messages or with none leaves the scroll position alone.
            var lastMsgId = messages.LastOrDefault()?.Id ?? "";
            if (PrevLastMsgId != lastMsgId)
            {
                ScrollToEnd();
            }
            PrevLastMsgId = lastMsgId;
        }


        private void ScrollToEnd() => ScrollPanel.ScrollToEnd();
    }
}
