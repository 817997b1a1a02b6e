namespace FitchnealClient {
  partial class ClientForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.txtIPAddress = new System.Windows.Forms.TextBox();
      this.btnConnect = new System.Windows.Forms.Button();
      this.lstMoves = new System.Windows.Forms.ListBox();
      this.lblConnectStatus = new System.Windows.Forms.Label();
      this.lblMoveInfo = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cboLookahead = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(184, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(132, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Enter IP address of server:";
      // 
      // txtIPAddress
      // 
      this.txtIPAddress.Location = new System.Drawing.Point(322, 12);
      this.txtIPAddress.Name = "txtIPAddress";
      this.txtIPAddress.Size = new System.Drawing.Size(153, 20);
      this.txtIPAddress.TabIndex = 1;
      this.txtIPAddress.Text = "127.0.0.1";
      this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
      // 
      // btnConnect
      // 
      this.btnConnect.Location = new System.Drawing.Point(481, 11);
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(64, 20);
      this.btnConnect.TabIndex = 2;
      this.btnConnect.Text = "Connect ";
      this.btnConnect.UseVisualStyleBackColor = true;
      this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
      // 
      // lstMoves
      // 
      this.lstMoves.FormattingEnabled = true;
      this.lstMoves.Location = new System.Drawing.Point(18, 103);
      this.lstMoves.MultiColumn = true;
      this.lstMoves.Name = "lstMoves";
      this.lstMoves.Size = new System.Drawing.Size(542, 303);
      this.lstMoves.TabIndex = 3;
      // 
      // lblConnectStatus
      // 
      this.lblConnectStatus.AutoSize = true;
      this.lblConnectStatus.Location = new System.Drawing.Point(192, 39);
      this.lblConnectStatus.Name = "lblConnectStatus";
      this.lblConnectStatus.Size = new System.Drawing.Size(0, 13);
      this.lblConnectStatus.TabIndex = 4;
      // 
      // lblMoveInfo
      // 
      this.lblMoveInfo.AutoSize = true;
      this.lblMoveInfo.Location = new System.Drawing.Point(23, 76);
      this.lblMoveInfo.Name = "lblMoveInfo";
      this.lblMoveInfo.Size = new System.Drawing.Size(0, 13);
      this.lblMoveInfo.TabIndex = 5;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 15);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(97, 13);
      this.label2.TabIndex = 6;
      this.label2.Text = "Select Lookahead:";
      // 
      // cboLookahead
      // 
      this.cboLookahead.FormattingEnabled = true;
      this.cboLookahead.Items.AddRange(new object[] {
            "5",
            "4",
            "3",
            "2",
            "1"});
      this.cboLookahead.Location = new System.Drawing.Point(115, 12);
      this.cboLookahead.Name = "cboLookahead";
      this.cboLookahead.Size = new System.Drawing.Size(63, 21);
      this.cboLookahead.TabIndex = 7;
      this.cboLookahead.Text = "4";
      // 
      // ClientForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(578, 428);
      this.Controls.Add(this.cboLookahead);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.lblMoveInfo);
      this.Controls.Add(this.lblConnectStatus);
      this.Controls.Add(this.lstMoves);
      this.Controls.Add(this.btnConnect);
      this.Controls.Add(this.txtIPAddress);
      this.Controls.Add(this.label1);
      this.Name = "ClientForm";
      this.Text = "Fitchneal AI Client";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtIPAddress;
    private System.Windows.Forms.Button btnConnect;
    private System.Windows.Forms.ListBox lstMoves;
    private System.Windows.Forms.Label lblConnectStatus;
    private System.Windows.Forms.Label lblMoveInfo;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cboLookahead;

    private System.Collections.Generic.List<System.String> myMoves = new System.Collections.Generic.List<System.String>();
  }
}
