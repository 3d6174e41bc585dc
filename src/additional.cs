/*
 * Shows the full-version purchase dialog: a label, a price, and Buy and Close buttons. A static
 * InAppPurchaseDialog, shared by all instances, carries the store queries. OnUpdate polls every
 * frame. It requests product info once, then ticket info once, and on the first frame both are
 * complete it saves the encrypted ticket validity and sets Data.additional. Buy_Click purchases
 * only when both queries have completed. Close_Click returns to Settings.
 */
using Sce.PlayStation.Core.Services;
using Sce.PlayStation.HighLevel.UI;
using System;

namespace Sample01
{
	public class additional : Dialog
	{
		private Button Close;
		private Label Label_1;
		private Button Buy;
		private Label Price;
        /// <summary>
        /// Becomes true once the ticket result has been saved, so the save runs only once for each
        /// instance of this dialog.
        /// </summary>
        private bool success { get; set; }
        /// <summary>
        /// Becomes true once GetProductInfo has been issued, so the request is not repeated every
        /// frame while the info is pending.
        /// </summary>
        private bool Product { get; set; }
        /// <summary>
        /// Same role as Product, but for GetTicketInfo.
        /// </summary>
        private bool Ticket { get; set; }

		private LayoutOrientation _currentLayoutOrientation;
        /// <summary>
        /// Static, so an instance created later reuses the first instance's store dialog and any
        /// product or ticket info it has already completed.
        /// </summary>
        public static InAppPurchaseDialog dialog;
		private void InitializeWidget()
		{
			this.InitializeWidget(LayoutOrientation.Horizontal);
		}
		/// <summary>
		/// Widgets are created and added first, then styled. Layout and texts are applied last
		/// because SetWidgetLayout and UpdateLanguage both touch these widgets.
		/// </summary>
		private void InitializeWidget(LayoutOrientation orientation)
		{
			this.Close = new Button();
			this.Close.Name = "Close";
			this.Label_1 = new Label();
			this.Label_1.Name = "Label_1";
			this.Buy = new Button();
			this.Buy.Name = "Buy";
			this.Price = new Label();
			this.Price.Name = "Price";
			base.AddChildLast(this.Close);
			base.AddChildLast(this.Label_1);
			base.AddChildLast(this.Buy);
			base.AddChildLast(this.Price);
			this.ShowEffect = new BunjeeJumpEffect();
            this.HideEffect = new TiltDropEffect();
			this.Close.TextColor = new UIColor(0f, 0f, 0f, 1f);
			this.Close.TextFont = new UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_1.TextColor = new UIColor(0f, 0f, 0f, 1f);
			this.Label_1.Font = new UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Label_1.LineBreak = LineBreak.Character;
			this.Buy.TextColor = new UIColor(0f, 0f, 0f, 1f);
			this.Buy.TextFont = new UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Price.TextColor = new UIColor(0f, 0f, 0f, 1f);
			this.Price.Font = new UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Price.LineBreak = LineBreak.Character;
			this.SetWidgetLayout(orientation);
			this.UpdateLanguage();
		}
		/// <summary>
		/// Any orientation other than Vertical uses the 650 by 250 layout. The chosen orientation
		/// is recorded for the show handlers.
		/// </summary>
		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			if (orientation != LayoutOrientation.Vertical)
			{
				this.SetPosition(0f, 0f);
				this.SetSize(650f, 250f);
				this.Anchors = Anchors.None;
				this.Close.SetPosition(412f, 165f);
				this.Close.SetSize(214f, 56f);
				this.Close.Anchors = Anchors.None;
				this.Close.Visible = true;
				this.Label_1.SetPosition(23f, 25f);
				this.Label_1.SetSize(214f, 56f);
				this.Label_1.Anchors = Anchors.None;
				this.Label_1.Visible = true;
				this.Buy.SetPosition(464f, 25f);
				this.Buy.SetSize(162f, 56f);
				this.Buy.Anchors = Anchors.None;
				this.Buy.Visible = true;
				this.Price.SetPosition(264f, 25f);
				this.Price.SetSize(153f, 56f);
				this.Price.Anchors = Anchors.None;
				this.Price.Visible = true;
			}
			else
			{
				this.SetPosition(0f, 0f);
				this.SetSize(544f, 960f);
				this.Anchors = Anchors.None;
				this.Close.SetPosition(626f, 350f);
				this.Close.SetSize(214f, 56f);
				this.Close.Anchors = Anchors.None;
				this.Close.Visible = true;
				this.Label_1.SetPosition(210f, 96f);
				this.Label_1.SetSize(214f, 36f);
				this.Label_1.Anchors = Anchors.None;
				this.Label_1.Visible = true;
				this.Buy.SetPosition(522f, 154f);
				this.Buy.SetSize(214f, 56f);
				this.Buy.Anchors = Anchors.None;
				this.Buy.Visible = true;
				this.Price.SetPosition(367f, 136f);
				this.Price.SetSize(214f, 36f);
				this.Price.Anchors = Anchors.None;
				this.Price.Visible = true;
			}
			this._currentLayoutOrientation = orientation;
		}
		/// <summary>
		/// The constructor sets Buy.Text again after InitializeWidget, so its text replaces the Buy
		/// text set here.
		/// </summary>
		public void UpdateLanguage()
		{
			this.Close.Text = "Close";
			this.Label_1.Text = "製品版";
			this.Buy.Text = "Buy";
			this.Price.Text = "Price";
		}
		private void onShowing(object sender, EventArgs e)
		{
			if (this._currentLayoutOrientation == LayoutOrientation.Vertical)
			{
				return;
			}
		}
		private void onShown(object sender, EventArgs e)
		{
			if (this._currentLayoutOrientation == LayoutOrientation.Vertical)
			{
				return;
			}
        }
        public additional() : base(null, null)
		{
            this.InitializeWidget();
            Buy.Text = "購入";
            // Both buttons fire ButtonAction, which these handlers take as EventArgs through a
            // compatible delegate.
            this.Close.ButtonAction += new EventHandler<TouchEventArgs>(Close_Click);
            this.Buy.ButtonAction += new EventHandler<TouchEventArgs>(Buy_Click);
            Product = false;
            Ticket = false;
            success = false;

            //ダイアログが作成されていなかったら
            if (dialog == null)
            {
                //新規作成
                dialog = new InAppPurchaseDialog();
            }
		}

        /// <summary>
        /// Runs once per frame. Each store query is issued once and its completion flag is
        /// rechecked on later frames, so the steps happen in order across frames rather than within
        /// one call.
        /// </summary>
        protected override void OnUpdate(float elapsedTime)
        {
            //Dialogクラスのアップデート
            base.OnUpdate(elapsedTime);

            //商品情報の取得が終わっていなかったら
            if (dialog.IsProductInfoComplete == false)
            {
                //商品情報を取りに行く
                //商品情報を取りに行く命令の実行回数を1に変更
                if (Product == true)
                {
                    return;
                }
                Product = true;
                dialog.GetProductInfo(null);
            }
            else //商品情報が取りに行けていたら
            {
                //商品情報を取得
                InAppPurchaseProduct Info = dialog.ProductList["FULL01"];

                //現在の価格を取得
                Price.Text = Info.Price;

                //チケット情報の取得が終わっていなかったら
                if (dialog.IsTicketInfoComplete == false)
                {
                    //チケット情報を取りに行く
                    //チケット情報を取りに行く命令の実行回数を1に変更
                    if (Ticket == true)
                    {
                        return;
                    }
                    Ticket = true;
                    dialog.GetTicketInfo();
                }
                else//チケット情報が取れたら
                {
                    //購入済みであれば購入ボタンを押せなくする
                    Buy.Enabled = !Info.IsTicketValid;

                    //成功したとみなすフラグが立っていなかったら
                    if (success == false)
                    {
                        //成功したとみなすフラグに切り替え
                        success = true;

                        //データを更新
                        XMLprocess.additionalChange(Cipher.EncryptString(Info.IsTicketValid.ToString()));

                        //今回のアプリ終了まで有効な安全確認フラグを更新
                        Data.additional = Info.IsTicketValid;

                        Console.WriteLine(Cipher.EncryptString(Info.IsTicketValid.ToString()));

                        //チケットが有効なら
                        if (Info.IsTicketValid == true)
                        {
                            //購入ボタンのテキストを変更
                            Buy.Text = "購入済み";
                        }
                    }
                }
            }
        }
		/// <summary>
		/// The store dialog is used only after both queries have completed. Error code K01 means
		/// product info is still pending, and K02 means ticket info is still pending.
		/// </summary>
		private void Buy_Click(object sender, EventArgs e)
		{
            //取得できていなかったら
            if (dialog.IsProductInfoComplete == false)
            {
                //メッセージダイアログを表示
                MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.Ok, "エラー", "エラーコード:K01\r\n一つ前の画面に戻ってやり直してください");
                messageDialog.Width = 100f;
                messageDialog.Height = 100f;
                messageDialog.Show();
            }
            else if (dialog.IsTicketInfoComplete == false)
            {//取得できていなかったら
                //メッセージダイアログを表示
                MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.Ok, "エラー", "エラーコード:K02\r\n一つ前の画面に戻ってやり直してください");
                messageDialog.Width = 100f;
                messageDialog.Height = 100f;
                messageDialog.Show();
            }
            else dialog.Purchase("FULL01");
		}
		private void Close_Click(object sender, EventArgs e)
		{
            // Settings is shown before this dialog hides, so one dialog is always on screen.
            Dialog set = new Settings();
            set.Show();
            this.Hide();
		}
	}
}
