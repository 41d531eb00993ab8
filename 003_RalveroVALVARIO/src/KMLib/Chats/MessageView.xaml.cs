/*
 * Shows one chat message as a balloon with author details and one button per attachment, placed on
 * the right for the operator's own messages and on the left for others. Setting Message or IsMine
 * goes through Property.Set with Draw as the callback, and the constructor calls Draw once with an
 * empty ChatMessage, so the visuals are rebuilt from those two values.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Chats;
using GalleVio.SqlServerModel;
using System.Windows;

namespace Ralvero.VALVARIO.KMLib.Chats
{
    /// <summary>
    /// MessageView.xaml の相互作用ロジック
    /// </summary>
    public partial class MessageView : UserControl
    {
        private bool _IsMine;
        private ChatMessage _Message = new ChatMessage();
        public MessageView()
        {
            InitializeComponent();
            Draw();
        }

        public void Draw()
        {
            PartnerInfo.SetVisible(IsMine.Not());
            MyInfo.SetVisible(IsMine);

            PartnerLine.SetVisible(IsMine.Not());
            MyLine.SetVisible(IsMine);

            Balloon.HorizontalAlignment = IsMine ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Left;
            var myColor = Gui.DarkAccentColor;
            PartnerLine.Fill = MyLine.Fill = balloonShape.Fill = myColor.ToSolidColorBrush();
            PartnerInfo.Foreground = MyInfo.Foreground = balloonText.Foreground = Gui.TextColor.ToSolidColorBrush();
            // Only leading and trailing line breaks are removed; line breaks inside the text stay.
            balloonText.Text = Message.Text.Trim(new char[] { '\n', '\r' });

            // Balloon covers 3 of the 5 equal columns (60% width): columns 2 to 4 when mine, 0 to
            // 2 otherwise.
            Grid.SetColumn(Balloon, IsMine ? 2 : 0);
            Grid.SetColumnSpan(Balloon, 3);

            // Company, name, date and time each become one line after blank entries are dropped,
            // and both info blocks get the same text, so visibility alone decides which one shows.
            var infos = new List<string>() { Message.CreaterCompany, Message.CreaterName, Message.CreateDate.ToYYYYMMDD(), Message.CreateDate.ToHHMMSS() };
            PartnerInfo.SetText(infos.RemoveNullOrWhiteSpace().JoinStr("\n"));
            MyInfo.SetText(infos.RemoveNullOrWhiteSpace().JoinStr("\n"));

            var attachments = Message.GetAttachments();
            // Buttons are added until there is one per attachment but are never removed, so after
            // a message with three attachments the panel keeps three buttons.
            while (AttachmenPanel.Children.Count < attachments.Count())
            {
                var button = new Button();
                AttachmenPanel.Children.Add(button);
            }
            foreach (var (button, i) in AttachmenPanel.Children.Cast<Button>().ToList().AndIndex())
            {
                var attachment = attachments.ValueOrDefault(i);
                // Buttons past the attachment count get whatever ValueOrDefault returns, and a
                // button whose name or id is null is hidden rather than removed.
                button.SetVisible(attachment.attachmentName != null && attachment.attachmentId != null);
                button.Content = attachment.attachmentName ?? "";
                button.Tag = attachment;
            }
        }

        public bool IsMine
        {
            get => _IsMine;
            set => Property.Set(ref _IsMine, value, Draw);
        }
        public ChatMessage Message
        {
            get => _Message;
            set => Property.Set(ref _Message, value, Draw);
        }

        private void Button_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var (attachmentName, attachmentId) = (sender as Button).TagOrDefault<(string attachmentName, string attachmentId)>();
            // Returns early only when the tag gives neither a name nor an id.
            if (attachmentName == null && attachmentId == null) return;
            Message.OpenAttachment(attachmentName, attachmentId);
        }
    }
}
