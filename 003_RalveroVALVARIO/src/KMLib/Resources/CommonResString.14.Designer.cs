namespace Ralvero.VALVARIO.KMLib.Resources {
    internal partial class CommonResString {
        
        internal static string MailAddressInputAndGroupSelectForm_8_JP {
            get {
                return ResourceManager.GetString("MailAddressInputAndGroupSelectForm_8_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Someone successfully logged in {&apos;{0}&apos;,&apos;{1}&apos;,&apos;{2}&apos;}.
        /// </summary>
        internal static string MailAddressInputAndGroupSelectForm_9_EN {
            get {
                return ResourceManager.GetString("MailAddressInputAndGroupSelectForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {&apos;{0}&apos;,&apos;{1}&apos;,&apos;{2}&apos;} でログインしました。
        /// </summary>
        internal static string MailAddressInputAndGroupSelectForm_9_JP {
            get {
                return ResourceManager.GetString("MailAddressInputAndGroupSelectForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hazard Notification
        /// </summary>
        internal static string MailGroupInfoEditForm_1_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   危険予知通知
        /// </summary>
        internal static string MailGroupInfoEditForm_1_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_1_JP", resourceCulture);
            }
        }

        internal static string MailGroupInfoEditForm_10_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存正常終了しました。
        /// </summary>
        internal static string MailGroupInfoEditForm_10_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Information
        /// </summary>
        internal static string MailGroupInfoEditForm_2_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   情報
        /// </summary>
        internal static string MailGroupInfoEditForm_2_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_2_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Primary account
        /// </summary>
        internal static string MailGroupInfoEditForm_3_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プライマリアカウント
        /// </summary>
        internal static string MailGroupInfoEditForm_3_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_3_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   secondary account
        /// </summary>
        internal static string MailGroupInfoEditForm_4_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_4_EN", resourceCulture);
            }
        }

        /// <summary>
        ///   セカンダリアカウント
        /// </summary>
        internal static string MailGroupInfoEditForm_4_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   unable to save changes.
        /// </summary>
        internal static string MailGroupInfoEditForm_5_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_5_EN", resourceCulture);
            }
        }

        /// <summary>
        ///   保存変更できませんでした。
        /// </summary>
        internal static string MailGroupInfoEditForm_5_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Are you sure that you want to delete the selected mail group?
        /// </summary>
        internal static string MailGroupInfoEditForm_6_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択したメールグループを削除してもよろしいですか．
        /// </summary>
        internal static string MailGroupInfoEditForm_6_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete
        /// </summary>
        internal static string MailGroupInfoEditForm_7_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除
        /// </summary>
        internal static string MailGroupInfoEditForm_7_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There are account(s) using the selected mail group and the mail group cannot be deleted.\n \nMail group is used in {&apos;{0}&apos;}.
        /// </summary>
        internal static string MailGroupInfoEditForm_8_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_8_EN", resourceCulture);
            }
        }

        /// <summary>
        ///   選択したメールグループを使用しているアカウントがあるため、メールグループを削除できません。\n \nメールグループが使用されているアカウントは{&apos;{0}&apos;}です。
        /// </summary>
        internal static string MailGroupInfoEditForm_8_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There is an incident to which the selected mail group is set, and the mail group cannot be deleted.\n \nRelated incident ID: {&apos;{0}&apos;}-{&apos;{1}&apos;}
        /// </summary>
        internal static string MailGroupInfoEditForm_9_EN {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択したメールグループに設定されている事案があるため、メールグループを削除できません。\n \n関係する事案ID:{&apos;{0}&apos;}-{&apos;{1}&apos;}
        /// </summary>
        internal static string MailGroupInfoEditForm_9_JP {
            get {
                return ResourceManager.GetString("MailGroupInfoEditForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A maximum of 6 email groups can be registered.\nPlease delete unnecessary groups and then register email group again.
        /// </summary>
        internal static string MailGroupSettingForm_1_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループは最大6個まで登録可能です。\n不要なグループを削除し、再度メールグループの登録を行ってください。
        /// </summary>
        internal static string MailGroupSettingForm_1_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_1_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   There are items that have not been resolved.\nPlease resolve it and save it again.\nError item: {&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingForm_10_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解決していない項目があります。\n解決後、再度保存を実施してください。\n問題項目：{&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingForm_10_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_10_JP", resourceCulture);
            }
        }

        internal static string MailGroupSettingForm_2_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_2_EN", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_2_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_2_JP", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_3_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_3_EN", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_3_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_3_JP", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_4_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_4_EN", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_4_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_4_JP", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_5_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_5_EN", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingForm_5_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   outlook.office365.com
        /// </summary>
        internal static string MailGroupSettingForm_6_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   outlook.office365.com
        /// </summary>
        internal static string MailGroupSettingForm_6_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   outlook.office365.com
        /// </summary>
        internal static string MailGroupSettingForm_7_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   outlook.office365.com
        /// </summary>
        internal static string MailGroupSettingForm_7_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_7_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   The matching password information already exists.\nPlease check the password.
        /// </summary>
        internal static string MailGroupSettingForm_8_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   該当するパスワード情報が既に存在しています。\nパスワードを確認してください。
        /// </summary>
        internal static string MailGroupSettingForm_8_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There are items that have not been resolved.\nPlease resolve it and save it again.\nError item: {&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingForm_9_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解決していない項目があります。\n解決後、再度保存を実施してください。\n問題項目：{&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingForm_9_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter in half-width alphanumeric characters (maximum 128 characters)
        /// </summary>
        internal static string MailGroupSettingSeq_1_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半角英数で入力してください （最大文字数128文字）
        /// </summary>
        internal static string MailGroupSettingSeq_1_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_1_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Please enter within 64 characters of the maximum number of characters.
        /// </summary>
        internal static string MailGroupSettingSeq_10_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大文字数64文字以内で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_10_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter in half-width alphanumeric characters (maximum 128 characters)
        /// </summary>
        internal static string MailGroupSettingSeq_11_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半角英数で入力してください （最大文字数128文字）
        /// </summary>
        internal static string MailGroupSettingSeq_11_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter in 128 characters (maximum characters).
        /// </summary>
        internal static string MailGroupSettingSeq_12_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大文字数128文字で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_12_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_12_JP", resourceCulture);
            }
        }
        
        internal static string MailGroupSettingSeq_13_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リモートのポートは1から65535までの数字を入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_13_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input in half angle alphanumeric.
        /// </summary>
        internal static string MailGroupSettingSeq_14_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半角英数字で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_14_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mail group setting
        /// </summary>
        internal static string MailGroupSettingSeq_15_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループ設定
        /// </summary>
        internal static string MailGroupSettingSeq_15_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_15_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Can not open mail group setting screen.
        /// </summary>
        internal static string MailGroupSettingSeq_16_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループ設定画面を開くことができませんでした。
        /// </summary>
        internal static string MailGroupSettingSeq_16_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There is an item that has not been resolved.\nPlease resolve it and save it again.\nError item: {&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingSeq_17_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解決していない項目があります。\n解決後、再度保存を実施してください。\n問題項目：{&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingSeq_17_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Save was successfully completed.
        /// </summary>
        internal static string MailGroupSettingSeq_18_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存正常終了しました。
        /// </summary>
        internal static string MailGroupSettingSeq_18_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_18_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Unable to save changes.
        /// </summary>
        internal static string MailGroupSettingSeq_19_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存変更できませんでした。
        /// </summary>
        internal static string MailGroupSettingSeq_19_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input email group name 32 characters or less.
        /// </summary>
        internal static string MailGroupSettingSeq_2_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループ名は32文字以下で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_2_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter in half-width alphanumeric characters (maximum 128 characters).
        /// </summary>
        internal static string MailGroupSettingSeq_3_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半角英数で入力してください （最大文字数128文字）
        /// </summary>
        internal static string MailGroupSettingSeq_3_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter in 128 characters (maximum characters).
        /// </summary>
        internal static string MailGroupSettingSeq_4_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最大文字数128文字で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_4_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input remote port with 1 to 65535 numbers.
        /// </summary>
        internal static string MailGroupSettingSeq_5_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リモートのポートは1から65535までの数字を入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_5_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input in half angle alphanumeric.
        /// </summary>
        internal static string MailGroupSettingSeq_6_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   半角英数字で入力してください。
        /// </summary>
        internal static string MailGroupSettingSeq_6_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Mail group setting
        /// </summary>
        internal static string MailGroupSettingSeq_7_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループ設定
        /// </summary>
        internal static string MailGroupSettingSeq_7_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Can not open mail group setting screen.
        /// </summary>
        internal static string MailGroupSettingSeq_8_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メールグループ設定画面を開くことができませんでした。
        /// </summary>
        internal static string MailGroupSettingSeq_8_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   There is an item that has not been resolved.\nPlease resolve it and save it again.\nError item: {&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingSeq_9_EN {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   解決していない項目があります。\n解決後、再度保存を実施してください。\n問題項目：{&apos;{0}&apos;}
        /// </summary>
        internal static string MailGroupSettingSeq_9_JP {
            get {
                return ResourceManager.GetString("MailGroupSettingSeq_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter within 31 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_1_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   31文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_1_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_10_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_10_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_11_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_11_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_12_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_12_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_12_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Please input within 15 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_13_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   15文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_13_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input within 20 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_14_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_14_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input only half-width alphanumeric characters within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_15_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で、半角英数のみを入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_15_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input to s / n it from the device you duplicated with the management del.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_16_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   管理DELで重複していた、デバイスからS/Nを入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_16_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Failed to register or change the device.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_17_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイスの登録、もしくは変更に失敗しました。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_17_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_17_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter model name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_18_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_18_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_18_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_18_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter model name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_19_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_19_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_19_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_19_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input machine model name within 31 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_2_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   31文字以内で建機型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_2_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter model name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_20_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_20_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_20_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_20_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter model name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_21_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_21_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_21_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_21_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter model name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_22_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_22_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型式名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_22_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_22_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Please enter device name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_23_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_23_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_23_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_23_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Please enter device name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_24_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_24_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_24_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_24_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter device name.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_25_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_25_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   デバイス名を入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_25_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_25_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input within 20 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_26_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_26_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_26_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_26_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter a up to 31 alphanumeric characters, including spaces.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_3_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スペースを含めて31文字以内の半角文字で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_3_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_3_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_4_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_4_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_4_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter within 32 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_5_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   32文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_5_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_5_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please enter within 15 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_6_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   15文字以内で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_6_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_6_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input 20 characters or less. 
        /// </summary>
        internal static string ManageEdgeDeviceSeq_7_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   20文字以内で入力してください。 
        /// </summary>
        internal static string ManageEdgeDeviceSeq_7_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input only half-width alphanumeric characters within 31 characters.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_8_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   31文字以内で、半角英数のみを入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_8_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please input sort number in half angle alphanumeric.
        /// </summary>
        internal static string ManageEdgeDeviceSeq_9_EN {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ソート番号は半角英数字で入力してください。
        /// </summary>
        internal static string ManageEdgeDeviceSeq_9_JP {
            get {
                return ResourceManager.GetString("ManageEdgeDeviceSeq_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDGE device management
        /// </summary>
        internal static string ManageEdgeForm_1_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EDGEデバイス管理
        /// </summary>
        internal static string ManageEdgeForm_1_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Editing the record...
        /// </summary>
        internal static string ManageEdgeForm_10_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードを編集中...
        /// </summary>
        internal static string ManageEdgeForm_10_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Updating the record...
        /// </summary>
        internal static string ManageEdgeForm_11_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードを更新中...
        /// </summary>
        internal static string ManageEdgeForm_11_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The out of frame flag is turned {0} for {1} equipments. Are you sure to turn it {0} ?
        /// </summary>
        internal static string ManageEdgeForm_12_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {1}台のフレームアウトを{0}します。よろしいですか？
        /// </summary>
        internal static string ManageEdgeForm_12_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Change
        /// </summary>
        internal static string ManageEdgeForm_13_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更
        /// </summary>
        internal static string ManageEdgeForm_13_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Are you sure you want to delete the {0}registered equipment(s)?
        /// </summary>
        internal static string ManageEdgeForm_14_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録されているデバイス{0}台を削除します。 よろしいですか？
        /// </summary>
        internal static string ManageEdgeForm_14_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   delete
        /// </summary>
        internal static string ManageEdgeForm_15_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_15_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   削除
        /// </summary>
        internal static string ManageEdgeForm_15_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_15_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Are you sure you want to change the Out ID of {0} device(s)?
        /// </summary>
        internal static string ManageEdgeForm_16_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_16_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}台のデバイスのOutIDを変更します。 よろしいですか？
        /// </summary>
        internal static string ManageEdgeForm_16_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_16_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Do
        /// </summary>
        internal static string ManageEdgeForm_17_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_17_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   する
        /// </summary>
        internal static string ManageEdgeForm_17_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_17_JP", resourceCulture);
            }
        }

        internal static string ManageEdgeForm_2_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同じフレーム名が登録されているデバイスを、2台以上選択することはできません。
        /// </summary>
        internal static string ManageEdgeForm_2_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_2_JP", resourceCulture);
            }
        }
        
        internal static string ManageEdgeForm_3_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_3_EN", resourceCulture);
            }
        }
        
        internal static string ManageEdgeForm_3_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_3_JP", resourceCulture);
            }
        }

        internal static string ManageEdgeForm_4_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_4_EN", resourceCulture);
            }
        }

        /// <summary>
        ///   可動状態が異なるデバイスを選択することはできません。
        /// </summary>
        internal static string ManageEdgeForm_4_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_4_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Selected {0} device(s), Current out-of-frame :{1}
        /// </summary>
        internal static string ManageEdgeForm_5_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_5_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}台のデバイスを選択中、現在のフレームアウト状態：{1}
        /// </summary>
        internal static string ManageEdgeForm_5_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_5_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Primary
        /// </summary>
        internal static string ManageEdgeForm_6_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_6_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プライマリ
        /// </summary>
        internal static string ManageEdgeForm_6_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_6_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Secondary
        /// </summary>
        internal static string ManageEdgeForm_7_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_7_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   セカンダリ
        /// </summary>
        internal static string ManageEdgeForm_7_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_7_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BDC Verification before Shipping
        /// </summary>
        internal static string ManageEdgeForm_8_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_8_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BDC出荷前検証
        /// </summary>
        internal static string ManageEdgeForm_8_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_8_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Saving the record...
        /// </summary>
        internal static string ManageEdgeForm_9_EN {
            get {
                return ResourceManager.GetString("ManageEdgeForm_9_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レコードを保存中...
        /// </summary>
        internal static string ManageEdgeForm_9_JP {
            get {
                return ResourceManager.GetString("ManageEdgeForm_9_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MAP View
        /// </summary>
        internal static string MapViewForm_1_EN {
            get {
                return ResourceManager.GetString("MapViewForm_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   地図参照
        /// </summary>
        internal static string MapViewForm_1_JP {
            get {
                return ResourceManager.GetString("MapViewForm_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No incident ID.
        /// </summary>
        internal static string MapViewForm_2_EN {
            get {
                return ResourceManager.GetString("MapViewForm_2_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事案IDが存在しません。
        /// </summary>
        internal static string MapViewForm_2_JP {
            get {
                return ResourceManager.GetString("MapViewForm_2_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Current location cannot be found.
        /// </summary>
        internal static string MapViewForm_3_EN {
            get {
                return ResourceManager.GetString("MapViewForm_3_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在位置が特定できません。
        /// </summary>
        internal static string MapViewForm_3_JP {
            get {
                return ResourceManager.GetString("MapViewForm_3_JP", resourceCulture);
            }
        }

        /// <summary>
        ///   Plastic and rubber products
        /// </summary>
        internal static string Material_1_EN {
            get {
                return ResourceManager.GetString("Material_1_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プラ・ゴム
        /// </summary>
        internal static string Material_1_JP {
            get {
                return ResourceManager.GetString("Material_1_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Installation of immovable and movable items
        /// </summary>
        internal static string Material_10_EN {
            get {
                return ResourceManager.GetString("Material_10_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設備耐火もの物
        /// </summary>
        internal static string Material_10_JP {
            get {
                return ResourceManager.GetString("Material_10_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Brick, concrete
        /// </summary>
        internal static string Material_11_EN {
            get {
                return ResourceManager.GetString("Material_11_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   レンガ・コンクリート
        /// </summary>
        internal static string Material_11_JP {
            get {
                return ResourceManager.GetString("Material_11_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Refractory brick, refractory concrete
        /// </summary>
        internal static string Material_12_EN {
            get {
                return ResourceManager.GetString("Material_12_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   耐火レンガ・耐火コンクリート
        /// </summary>
        internal static string Material_12_JP {
            get {
                return ResourceManager.GetString("Material_12_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Steel products
        /// </summary>
        internal static string Material_13_EN {
            get {
                return ResourceManager.GetString("Material_13_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   鉄製品
        /// </summary>
        internal static string Material_13_JP {
            get {
                return ResourceManager.GetString("Material_13_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Miscellaneous daily goods
        /// </summary>
        internal static string Material_14_EN {
            get {
                return ResourceManager.GetString("Material_14_EN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   雑貨その他
        /// </summary>
        internal static string Material_14_JP {
            get {
                return ResourceManager.GetString("Material_14_JP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Glass
        /// </summary>
        internal static string Material_15_EN {
            get {
                return ResourceManager.GetString("Material_15_EN", resourceCulture);
            }
        }
    }
}
