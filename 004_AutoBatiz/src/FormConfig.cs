/*
 * A Windows Forms dialog collects database connection settings, an update folder with its Windows
 * credentials, and two web-service addresses with ports, then writes them as CRLF-separated lines
 * to the file path given to the constructor. Save runs CanSave's checks first, derives a mode
 * number from the connection combo box, and, when the encoded radio button is checked, passes each
 * field through Encript before writing. Choosing the second connection type unlocks the SQL user
 * and password boxes, and Load selects that type at start-up.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AutoBatiz.Properties;
using DPA.CommonLibrary;

namespace AutoBatiz
{
	public class FormConfig : Form
	{
		
		/// <summary>
		/// The path is only stored here; the file is not touched until Save passes validation.
		/// </summary>
		public FormConfig(string fileName)
		{
			this.InitializeComponent();
			this.m_FileName = fileName;
		}
		
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (!this.CanSave())
			{
				return;
			}
			FileInfo fileInfo = new FileInfo(this.m_FileName);
			// CreateText creates the file or truncates an existing one, so the whole previous
			// content is replaced.
			StreamWriter streamWriter = fileInfo.CreateText();
			// The one-based connection index is repeated in both digits: index 0 gives 11 and
			// index 1 gives 22. The encoded branch shifts the index by two, giving 33 or 44, so
			// the first line also records whether the following lines are encoded.
			int sqlMode = (this.CmbConnectionType.SelectedIndex + 1) * 10 + (this.CmbConnectionType.SelectedIndex + 1);
			string serverName = this.txtServerName.Text.Trim();
			string userName = this.txtUserName.Text.Trim();
			string password = this.txtPassword.Text.Trim();
			string dbName = this.txtDBName.Text.Trim();
			string updatePath = this.txtUpdatePath.Text.Trim();
			string updateUser = this.txtUpdateUser.Text.Trim();
			string updatePass = this.txtUpdatePass.Text.Trim();
			string transferAddress = this.txtTransferAddress.Text.Trim();
			string attachmentAddress = this.txtAttachmentAddress.Text.Trim();
			string transferPort = this.txtTransferPort.Text.Trim();
			string attachmentPort = this.txtAttachmentPort.Text.Trim();
			if (this.rdEncode.Checked)
			{
				sqlMode = (this.CmbConnectionType.SelectedIndex + 3) * 10 + (this.CmbConnectionType.SelectedIndex + 3);
				serverName = this.Encript(serverName);
				userName = this.Encript(userName);
				password = this.Encript(password);
				dbName = this.Encript(dbName);
				updatePath = this.Encript(updatePath);
				updateUser = this.Encript(updateUser);
				updatePass = this.Encript(updatePass);
				transferAddress = this.Encript(transferAddress);
				attachmentAddress = this.Encript(attachmentAddress);
				transferPort = this.Encript(transferPort);
				attachmentPort = this.Encript(attachmentPort);
			}
			// The order of these values is the line layout of the written file, with the mode
			// number always on the first line.
			streamWriter.Write(string.Format("{0}\r\n{1}\r\n{2}\r\n{3}\r\n{4}\r\n{5}\r\n{6}\r\n{7}\r\n{8}\r\n{9}\r\n{10}\r\n{11}\r\n{12}\r\n{13}", new object[]
			{
				sqlMode,
				serverName,
				userName,
				password,
				dbName,
				this.txtUpdatePath.Text.Trim(),
				updatePass,
				transferAddress,
				transferPort,
				attachmentAddress,
				attachmentPort,
				updatePath,
				updateUser,
				updatePass
			}));
			// Closing flushes the buffered text to disk before the dialog reports success.
			streamWriter.Close();
			FMessageBox.Show("اطلاعات با موفقیت ذخیره شد.", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// Setting OK lets the caller of ShowDialog tell a completed save from Cancel, which
			// only closes the form.
			base.DialogResult = DialogResult.OK;
			base.Close();
		}
		
		/// <summary>
		/// Each character is multiplied by its one-based position and then offset by 12, so "ab"
		/// becomes 97*1+12=109 and 98*2+12=208. The cast to char keeps only the low 16 bits, so
		/// Decript restores a character only while that product stays below 65536.
		/// </summary>
		private string Encript(string Pass)
		{
			string result = "";
			int multiplier = 1;
			for (int i = 0; i < Pass.Length; i++)
			{
				char c = Pass[i];
				result += (char)(c * multiplier + 12);
				multiplier++;
			}
			return result;
		}
		
		/// <summary>
		/// Undoes Encript position by position: 109 gives (109-12)/1=97 and 208 gives
		/// (208-12)/2=98, which restores "ab"; the integer division drops any remainder.
		/// </summary>
		private string Decript(string Pass)
		{
			string result = "";
			int multiplier = 1;
			for (int i = 0; i < Pass.Length; i++)
			{
				char c = Pass[i];
				result += (char)((c - 12) / multiplier);
				multiplier++;
			}
			return result;
		}
		
		/// <summary>
		/// The server and database names are required for every connection type, while the user and
		/// password are required only for the second type, the one whose boxes
		/// cmbConnectionType_SelectedIndexChanged unlocks. The method stops at the first empty
		/// field after showing its message.
		/// </summary>
		private bool CanSave()
		{
			if (this.txtServerName.Text.Trim() == string.Empty)
			{
				FMessageBox.Show("نام سرور وارد نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			if (this.txtDBName.Text.Trim() == string.Empty)
			{
				FMessageBox.Show("نام بانک اطلاعاتی وارد نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			if (this.CmbConnectionType.SelectedIndex == 1)
			{
				if (this.txtUserName.Text.Trim() == string.Empty)
				{
					FMessageBox.Show("نام کاربر پایگاه داده وارد نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				if (this.txtPassword.Text.Trim() == string.Empty)
				{
					FMessageBox.Show("رمز عبور پایگاه داده وارد نشده است", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			return true;
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		
		private void cmbConnectionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both credential boxes are locked first, so any type other than index 1 leaves them
			// read-only, although their text is still written on save.
			this.txtUserName.ReadOnly = (this.txtPassword.ReadOnly = true);
			if (this.CmbConnectionType.SelectedIndex == 1)
			{
				this.txtUserName.ReadOnly = (this.txtPassword.ReadOnly = false);
				this.rdEncode.Enabled = true;
			}
		}
		
		private void btnUpdatePath_Click(object sender, EventArgs e)
		{
			if (this.FBrowser.ShowDialog() == DialogResult.OK)
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(this.FBrowser.SelectedPath);
				FileInfo[] files = directoryInfo.GetFiles();
				this.txtUpdatePath.Text = this.FBrowser.SelectedPath;
			}
		}
		
		private void FormConfig_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F2)
			{
				// F2 makes the database-name box editable and moves the focus into it.
				this.txtDBName.ReadOnly = false;
				this.txtDBName.Select();
			}
		}
		
		private void FormConfig_Load(object sender, EventArgs e)
		{
			this.CmbComputerType.SelectedIndex = 1;
			// Changing the index from its initial -1 raises SelectedIndexChanged, so the
			// credential boxes start unlocked and the encoded option starts enabled.
			this.CmbConnectionType.SelectedIndex = 1;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormConfig));
			this.btnSave = new Button();
			this.label1 = new Label();
			this.txtServerName = new TextBox();
			this.txtDBName = new TextBox();
			this.label2 = new Label();
			this.txtPassword = new TextBox();
			this.label3 = new Label();
			this.txtUserName = new TextBox();
			this.label4 = new Label();
			this.btnCancel = new Button();
			this.process1 = new Process();
			this.CmbConnectionType = new ComboBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.btnUpdatePath = new Button();
			this.FBrowser = new FolderBrowserDialog();
			this.txtUpdatePath = new TextBox();
			this.label9 = new Label();
			this.txtUpdatePass = new TextBox();
			this.label8 = new Label();
			this.rdGeneral = new RadioButton();
			this.rdEncode = new RadioButton();
			this.label10 = new Label();
			this.txtAttachmentAddress = new TextBox();
			this.label11 = new Label();
			this.txtTransferAddress = new TextBox();
			this.txtTransferPort = new TextBox();
			this.txtAttachmentPort = new TextBox();
			this.groupBox1 = new GroupBox();
			this.CmbComputerType = new ComboBox();
			this.label12 = new Label();
			this.txtUpdateUser = new TextBox();
			this.label5 = new Label();
			this.groupBox2 = new GroupBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.btnSave.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnSave.Image = Resources.apply_f2;
			this.btnSave.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnSave.Location = new Point(555, 23);
			this.btnSave.Margin = new Padding(3, 4, 3, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(87, 31);
			this.btnSave.TabIndex = 8;
			this.btnSave.Text = "ذخیره";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(458, 66);
			this.label1.Name = "label1";
			this.label1.Size = new Size(99, 16);
			this.label1.TabIndex = 24;
			this.label1.Text = "نام (آدرس) سرور";
			this.txtServerName.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtServerName.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtServerName.Location = new Point(183, 62);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.RightToLeft = RightToLeft.No;
			this.txtServerName.Size = new Size(269, 25);
			this.txtServerName.TabIndex = 1;
			this.txtServerName.Text = ".\\Jalnovo";
			this.txtDBName.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtDBName.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtDBName.Location = new Point(183, 93);
			this.txtDBName.Name = "txtDBName";
			this.txtDBName.RightToLeft = RightToLeft.No;
			this.txtDBName.Size = new Size(269, 25);
			this.txtDBName.TabIndex = 2;
			this.txtDBName.Text = "Jalnovo_Config";
			this.label2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(458, 97);
			this.label2.Name = "label2";
			this.label2.Size = new Size(106, 16);
			this.label2.TabIndex = 23;
			this.label2.Text = "نام بانک اطلاعاتی";
			this.txtPassword.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtPassword.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtPassword.Location = new Point(183, 185);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '●';
			this.txtPassword.RightToLeft = RightToLeft.No;
			this.txtPassword.Size = new Size(269, 25);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.Text = "PASSWORD_PLACEHOLDER";
			this.label3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(458, 189);
			this.label3.Name = "label3";
			this.label3.Size = new Size(121, 16);
			this.label3.TabIndex = 20;
			this.label3.Text = "رمز عبور SQL Server";
			this.txtUserName.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtUserName.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtUserName.Location = new Point(183, 154);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.RightToLeft = RightToLeft.No;
			this.txtUserName.Size = new Size(269, 25);
			this.txtUserName.TabIndex = 4;
			this.txtUserName.Text = "sa";
			this.label4.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label4.AutoSize = true;
			this.label4.Location = new Point(458, 158);
			this.label4.Name = "label4";
			this.label4.Size = new Size(120, 16);
			this.label4.TabIndex = 21;
			this.label4.Text = "نام کاربر SQL Server";
			this.btnCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnCancel.Image = Resources.Cancel;
			this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new Point(462, 23);
			this.btnCancel.Margin = new Padding(3, 4, 3, 4);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(87, 31);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "انصراف";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;
			this.CmbConnectionType.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.CmbConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CmbConnectionType.FormattingEnabled = true;
			this.CmbConnectionType.Items.AddRange(new object[]
			{
				"ویندوزی (Windows Authentication)",
				"اس کیو ال SQL Server Authentication"
			});
			this.CmbConnectionType.Location = new Point(183, 124);
			this.CmbConnectionType.Name = "CmbConnectionType";
			this.CmbConnectionType.Size = new Size(269, 24);
			this.CmbConnectionType.TabIndex = 3;
			this.CmbConnectionType.SelectedIndexChanged += new EventHandler(this.cmbConnectionType_SelectedIndexChanged);
			this.label6.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label6.AutoSize = true;
			this.label6.Location = new Point(458, 128);
			this.label6.Name = "label6";
			this.label6.Size = new Size(58, 16);
			this.label6.TabIndex = 22;
			this.label6.Text = "نوع اتصال";
			this.label7.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label7.AutoSize = true;
			this.label7.Location = new Point(458, 220);
			this.label7.Name = "label7";
			this.label7.Size = new Size(145, 16);
			this.label7.TabIndex = 19;
			this.label7.Text = "محل فایلهای آپدیت برنامه";
			this.btnUpdatePath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnUpdatePath.Location = new Point(148, 215);
			this.btnUpdatePath.Name = "btnUpdatePath";
			this.btnUpdatePath.Size = new Size(29, 26);
			this.btnUpdatePath.TabIndex = 7;
			this.btnUpdatePath.Text = "...";
			this.btnUpdatePath.UseVisualStyleBackColor = true;
			this.btnUpdatePath.Click += new EventHandler(this.btnUpdatePath_Click);
			this.FBrowser.ShowNewFolderButton = false;
			this.txtUpdatePath.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtUpdatePath.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtUpdatePath.Location = new Point(183, 216);
			this.txtUpdatePath.Name = "txtUpdatePath";
			this.txtUpdatePath.RightToLeft = RightToLeft.No;
			this.txtUpdatePath.Size = new Size(269, 25);
			this.txtUpdatePath.TabIndex = 6;
			this.txtUpdatePath.Text = "\\\\ServerAddress\\Batiz_UpdateFolder";
			this.label9.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label9.AutoSize = true;
			this.label9.Location = new Point(458, 282);
			this.label9.Name = "label9";
			this.label9.Size = new Size(98, 16);
			this.label9.TabIndex = 18;
			this.label9.Text = "رمز کاربر ویندوزی";
			this.txtUpdatePass.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtUpdatePass.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtUpdatePass.Location = new Point(183, 278);
			this.txtUpdatePass.Name = "txtUpdatePass";
			this.txtUpdatePass.PasswordChar = '*';
			this.txtUpdatePass.RightToLeft = RightToLeft.No;
			this.txtUpdatePass.Size = new Size(269, 25);
			this.txtUpdatePass.TabIndex = 8;
			this.txtUpdatePass.Text = "PASSWORD_PLACEHOLDER";
			this.label8.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label8.AutoSize = true;
			this.label8.Location = new Point(458, 385);
			this.label8.Name = "label8";
			this.label8.Size = new Size(115, 16);
			this.label8.TabIndex = 15;
			this.label8.Text = "نحوه ذخیره اطلاعات";
			this.rdGeneral.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.rdGeneral.AutoSize = true;
			this.rdGeneral.Location = new Point(379, 383);
			this.rdGeneral.Name = "rdGeneral";
			this.rdGeneral.Size = new Size(73, 20);
			this.rdGeneral.TabIndex = 14;
			this.rdGeneral.Text = "کد نشده";
			this.rdGeneral.UseVisualStyleBackColor = true;
			this.rdEncode.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.rdEncode.AutoSize = true;
			this.rdEncode.Checked = true;
			this.rdEncode.Location = new Point(255, 383);
			this.rdEncode.Name = "rdEncode";
			this.rdEncode.Size = new Size(68, 20);
			this.rdEncode.TabIndex = 13;
			this.rdEncode.TabStop = true;
			this.rdEncode.Text = "کد شده";
			this.rdEncode.UseVisualStyleBackColor = true;
			this.label10.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label10.AutoSize = true;
			this.label10.Location = new Point(458, 343);
			this.label10.Name = "label10";
			this.label10.Size = new Size(153, 16);
			this.label10.TabIndex = 16;
			this.label10.Text = "آدرس وب سرویس پیوستها";
			this.txtAttachmentAddress.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtAttachmentAddress.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtAttachmentAddress.Location = new Point(183, 339);
			this.txtAttachmentAddress.Name = "txtAttachmentAddress";
			this.txtAttachmentAddress.RightToLeft = RightToLeft.No;
			this.txtAttachmentAddress.Size = new Size(183, 25);
			this.txtAttachmentAddress.TabIndex = 11;
			this.txtAttachmentAddress.Text = "Local IP Address";
			this.label11.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label11.AutoSize = true;
			this.label11.Location = new Point(458, 312);
			this.label11.Name = "label11";
			this.label11.Size = new Size(188, 16);
			this.label11.TabIndex = 17;
			this.label11.Text = "آدرس وب سرویس انتقال اطلاعات";
			this.txtTransferAddress.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtTransferAddress.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtTransferAddress.Location = new Point(183, 308);
			this.txtTransferAddress.Name = "txtTransferAddress";
			this.txtTransferAddress.RightToLeft = RightToLeft.No;
			this.txtTransferAddress.Size = new Size(183, 25);
			this.txtTransferAddress.TabIndex = 9;
			this.txtTransferAddress.Text = "Static IP Address";
			this.txtTransferPort.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtTransferPort.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtTransferPort.Location = new Point(372, 308);
			this.txtTransferPort.Name = "txtTransferPort";
			this.txtTransferPort.RightToLeft = RightToLeft.No;
			this.txtTransferPort.Size = new Size(80, 25);
			this.txtTransferPort.TabIndex = 10;
			this.txtTransferPort.Text = "8001";
			this.txtAttachmentPort.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtAttachmentPort.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtAttachmentPort.Location = new Point(372, 339);
			this.txtAttachmentPort.Name = "txtAttachmentPort";
			this.txtAttachmentPort.RightToLeft = RightToLeft.No;
			this.txtAttachmentPort.Size = new Size(80, 25);
			this.txtAttachmentPort.TabIndex = 12;
			this.txtAttachmentPort.Text = "8001";
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.rdEncode);
			this.groupBox1.Controls.Add(this.CmbComputerType);
			this.groupBox1.Controls.Add(this.rdGeneral);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txtServerName);
			this.groupBox1.Controls.Add(this.btnUpdatePath);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtAttachmentPort);
			this.groupBox1.Controls.Add(this.txtDBName);
			this.groupBox1.Controls.Add(this.txtTransferPort);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtTransferAddress);
			this.groupBox1.Controls.Add(this.txtUserName);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtUpdatePath);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.txtPassword);
			this.groupBox1.Controls.Add(this.CmbConnectionType);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtUpdateUser);
			this.groupBox1.Controls.Add(this.txtUpdatePass);
			this.groupBox1.Controls.Add(this.txtAttachmentAddress);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(691, 427);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.CmbComputerType.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.CmbComputerType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CmbComputerType.FormattingEnabled = true;
			this.CmbComputerType.Items.AddRange(new object[]
			{
				"رایانه سرور",
				"رایانه کلاینت"
			});
			this.CmbComputerType.Location = new Point(183, 32);
			this.CmbComputerType.Name = "CmbComputerType";
			this.CmbComputerType.Size = new Size(269, 24);
			this.CmbComputerType.TabIndex = 0;
			this.CmbComputerType.Visible = false;
			this.label12.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label12.AutoSize = true;
			this.label12.Location = new Point(458, 251);
			this.label12.Name = "label12";
			this.label12.Size = new Size(97, 16);
			this.label12.TabIndex = 18;
			this.label12.Text = "نام کاربر ویندوزی";
			this.txtUpdateUser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.txtUpdateUser.Font = new Font("Times New Roman", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.txtUpdateUser.Location = new Point(183, 247);
			this.txtUpdateUser.Name = "txtUpdateUser";
			this.txtUpdateUser.RightToLeft = RightToLeft.No;
			this.txtUpdateUser.Size = new Size(269, 25);
			this.txtUpdateUser.TabIndex = 8;
			this.txtUpdateUser.Text = "User";
			this.label5.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(458, 36);
			this.label5.Name = "label5";
			this.label5.Size = new Size(64, 16);
			this.label5.TabIndex = 25;
			this.label5.Text = "نوع کاربری";
			this.label5.Visible = false;
			this.groupBox2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.btnSave);
			this.groupBox2.Controls.Add(this.btnCancel);
			this.groupBox2.Location = new Point(8, 430);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(691, 67);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(221, 236, 250);
			base.ClientSize = new Size(707, 505);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new Padding(3, 4, 3, 4);
			base.Name = "FormConfig";
			this.RightToLeft = RightToLeft.Yes;
			this.Text = "Auto Batiz - باتیز اتوماتیک";
			base.Load += new EventHandler(this.FormConfig_Load);
			base.KeyDown += new KeyEventHandler(this.FormConfig_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
		
		/// <summary>
		/// Target path from the constructor; Save overwrites the file at this path.
		/// </summary>
		private string m_FileName;
		private Button btnSave;
		private Label label1;
		private TextBox txtServerName;
		private TextBox txtDBName;
		private Label label2;
		private TextBox txtPassword;
		private Label label3;
		private TextBox txtUserName;
		private Label label4;
		private Button btnCancel;
		private Process process1;
		private ComboBox CmbConnectionType;
		private Label label6;
		private Button btnUpdatePath;
		private Label label7;
		private FolderBrowserDialog FBrowser;
		private TextBox txtUpdatePath;
		private TextBox txtUpdatePass;
		private Label label9;
		private RadioButton rdEncode;
		private RadioButton rdGeneral;
		private Label label8;
		private TextBox txtTransferAddress;
		private Label label11;
		private TextBox txtAttachmentAddress;
		private Label label10;
		private TextBox txtAttachmentPort;
		private TextBox txtTransferPort;
		private GroupBox groupBox2;
		private GroupBox groupBox1;
		private Label label12;
		private TextBox txtUpdateUser;
		private ComboBox CmbComputerType;
		private Label label5;
		private IContainer components = null;
	}
}
