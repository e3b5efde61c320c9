namespace calraLin.UI
{
    public partial class WindowMessageBox : System.Windows.Window
    {
        /// <summary>
        /// 區分訊息框類別。
        /// </summary>
        public enum MessageType
        {
            /// <summary>
            /// OK 按鈕。
            /// </summary>
            NOTIFY,

            /// <summary>
            /// OK + Cancel 按鈕。
            /// </summary>
            CONFIRMATION,

            /// <summary>
            /// 警告符號 + OK 按鈕。
            /// </summary>
            ALERT,

            /// <summary>
            /// 警告符號 (停止) + OK 按鈕
            /// </summary>
            STOP,

            /// <summary>
            /// 通知訊息，不顯示按鈕。
            /// </summary>
            NOTIFY_NO_INPUT,
        }

        /// <summary>
        /// 傳遞按下 OK 事件。
        /// </summary>
        public delegate void ClickOkEventHandler();

        /// <summary>
        /// 於按下 OK 按鈕時觸發。
        /// </summary>
        public event ClickOkEventHandler ClickOkEvent;

        /// <summary>
        /// 執行 ClickOK 事件。
        /// </summary>
        private void OnClickOk()
        {
            // Handlers run while the window is still open, before DialogResult is set and Close is
            // called.
            if (this.ClickOkEvent != null)
                this.ClickOkEvent();
        }

        /// <summary>
        /// 訊息事件類別。
        /// </summary>
        private MessageType type;

        /// <summary>
        /// 實體化訊息視窗 (預設 NOTIFY)。
        /// </summary>
        /// <param name="title">訊息標題</param>
        /// <param name="message">訊息內容</param>
        public WindowMessageBox(string title, string message)
        {
            // Must run first: the named text blocks and buttons are null until the XAML is loaded.
            InitializeComponent();

            // 更新UP是 設定標題與訊息內容。
            this.TextBlockTitle.Text = title;
            this.TextBlockMessage.Text = message;

            // 依據內容是否空白，決定該欄位是否顯示
            this.TextBlockTitle.Visibility = title == "" ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            // Only an empty string collapses a field; a null title or message compares unequal to
            // "" and stays visible.
            this.TextBlockMessage.Visibility = message == "" ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

            // 更新訊息類別。
            this.SetMessageType(MessageType.NOTIFY);
        }

        /// <summary>
        /// 實體化訊息視窗。
        /// </summary>
        /// <param name="title">訊息標題</param>
        /// <param name="message">訊息內容</param>
        /// <param name="type">訊息類型</param>
        public WindowMessageBox(string title, string message, MessageType type)
        {
            // UI 初始化。
            this.InitializeComponent();

            // 更新UP是 設定標題與訊息內容。
            this.TextBlockTitle.Text = title;
            this.TextBlockMessage.Text = message;

            // 依據內容是否空白，決定該欄位是否顯示
            this.TextBlockTitle.Visibility = title == "" ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            // Same visibility rule as the two-argument constructor.
            this.TextBlockMessage.Visibility = message == "" ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

            // 更新訊息類別。
            this.SetMessageType(type);
        }

        /// <summary>
        /// 設定訊息類別。
        /// </summary>
        /// <param name="type">訊息類別</param>
        private void SetMessageType(MessageType type)
        {
            // 取值暫存。
            this.type = type;

            // 依據不同訊息類別設定。
            switch (type)
            {
                // Each type starts from the XAML defaults (OK and Cancel both shown), so a case
                // changes only what differs.
                case MessageType.NOTIFY:

                    this.ButtonCancel.Visibility = System.Windows.Visibility.Collapsed;

                    // 更新圖示按鈕圖片。
                    this.ImageType.ImageNormal = "Images\\popup_notify.png";
                    // Both image states use the same picture.
                    this.ImageType.ImageDisabled = "Images\\popup_notify.png";

                    break;

                case MessageType.CONFIRMATION:

                    // Resource references stay live, so the Yes/No labels follow the current
                    // resource dictionary; CONFIRMATION is the only type that keeps Cancel
                    // visible.
                    this.ButtonOk.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "String_ButtonYes");
                    this.ButtonCancel.SetResourceReference(System.Windows.Controls.ContentControl.ContentProperty, "String_ButtonNo");

                    // 更新圖示按鈕圖片。
                    this.ImageType.ImageNormal = "Images\\popup_confirm.png";
                    this.ImageType.ImageDisabled = "Images\\popup_confirm.png";

                    break;

                case MessageType.ALERT:

                    this.ButtonCancel.Visibility = System.Windows.Visibility.Collapsed;

                    // 更新圖示按鈕圖片。
                    this.ImageType.ImageNormal = "Images\\popup_alert.png";
                    this.ImageType.ImageDisabled = "Images\\popup_alert.png";

                    break;

                case MessageType.STOP:

                    this.ButtonCancel.Visibility = System.Windows.Visibility.Collapsed;

                    // 更新圖示按鈕圖片。
                    this.ImageType.ImageNormal = "Images\\popup_stop.png";
                    this.ImageType.ImageDisabled = "Images\\popup_stop.png";

                    break;

                case MessageType.NOTIFY_NO_INPUT:

                    // With no buttons nothing in the box closes it, so the caller has to close it.
                    this.StackPanelButtons.Visibility = System.Windows.Visibility.Collapsed;

                    // Takes over the button panel's bottom margin of 20: 0,0,20,0 becomes
                    // 0,0,20,20, keeping the gap below the text.
                    this.StackPanelMain.Margin = new System.Windows.Thickness(0.0, 0.0, 20.0, 20.0);

                    // 更新圖示按鈕圖片。
                    this.ImageType.ImageNormal = "Images\\popup_notify.png";
                    this.ImageType.ImageDisabled = "Images\\popup_notify.png";

                    break;
            }
        }

        /// <summary>
        /// 於滑鼠左鍵按下時，可拖曳訊息框。
        /// </summary>
        /// <param name="sender">呼叫物件。</param>
        /// <param name="e">事件變數。</param>
        private void RectangleBackground_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // WindowStyle None leaves no title bar, so the background rectangle is the drag
            // handle; DragMove needs the left button down, which this event ensures.
            this.DragMove();
        }
		
        /// <summary>
        /// 於按下 Ok 按鈕時換發。
        /// </summary>
        /// <param name="sender">呼叫物件。</param>
        /// <param name="e">事件變數。</param>
        private void ButtonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Ok 事件。
            this.OnClickOk();

            // 若類別為確認，DialogResult 設為 true。
            if (this.type == MessageType.CONFIRMATION)
                this.DialogResult = true;

            // 關閉視窗。
            this.Close();
        }

        /// <summary>
        /// 於按下 Cancel 按鈕時觸發。
        /// </summary>
        /// <param name="sender">呼叫物件。</param>
        /// <param name="e">事件變數。</param>
        private void ButtonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // 若類別為確認，DialogResult 設為 false。
            if (this.type == MessageType.CONFIRMATION)
                this.DialogResult = false;

            // 關閉視窗。
            this.Close();
        }

        /// <summary>
        /// 顯示訊息框。
        /// </summary>
        /// <param name="owner">擁有者</param>
        /// <param name="title">訊息標題</param>
        /// <param name="message">訊息內容</param>
        /// <param name="type">訊息類別</param>
        public static bool Show(System.Windows.Window owner, string title, string message, MessageType type)
        {
            // ShowDialog blocks until closed; only CONFIRMATION sets DialogResult, so every other
            // type returns false even after OK, and ?? maps a null result to false.
            return (new WindowMessageBox(title, message, type) {
                Owner = owner,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
            }).ShowDialog() ?? false;
        }

        /// <summary>
        /// 顯示訊息框(預設 NOTIFY)。
        /// </summary>
        /// <param name="owner">擁有者</param>
        /// <param name="title">訊息標題</param>
        /// <param name="message">訊息內容</param>
        public static bool Show(System.Windows.Window owner, string title, string message)
        {
            // NOTIFY never sets DialogResult, so this returns false whether or not OK is pressed.
            return (new WindowMessageBox(title, message) {
                Owner = owner,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
            }).ShowDialog() ?? false;
        }


        /// <summary>
        /// 建立訊息框。
        /// </summary>
        /// <param name="owner">擁有者</param>
        /// <param name="title">訊息標題</param>
        /// <param name="message">訊息內容</param>
        /// <param name="type">訊息類別</param>
        public static WindowMessageBox Create(System.Windows.Window owner, string title, string message, MessageType type)
        {
            // Returns the window unshown, so the caller can subscribe to ClickOkEvent, pick Show
            // or ShowDialog, and close a NOTIFY_NO_INPUT box itself.
            return new WindowMessageBox(title, message, type) {
                Owner = owner,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
            };
        }
    }
}
