using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

public sealed class ActivationForm : System.Windows.Forms.Form
    {
    const string PublicKey = "s+wVkAJ5PaDy8okha2oJvZhUWRU5Alz973uMYlSjSaLvWGXzho3GGFu2SUwWebuh/7SuZVrZ3xirsHMkjE6je8l54gSJY9vc38JT4Up1d9pH5CAVZ0c/IWXFfpVyc/Mf8dLKafshP6e+q7+70vkJDTV/zERFkAjEdWIDSk4WSQBQ01so+8tp1molhm+HvEkpy2TX6Qc/JKbjWM0eA4nTYeymla8GQ7IPhH8d9GhdYaKmmPIdcxOKs+NpUL2xw6VWaPasFxcVQdozCxhaLoH+05O9ZadjrQP9RIvMIxetlhfz1lsU4XmIsgfGrt/XbFn/WvtuDaDliDDe76Y8/vc/9w==";
    static readonly string activationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZENDETIA-AHS5P", "activation.txt");
    string id;
    IContainer components;
    TableLayoutPanel tableLayoutPanel1;
    Label applicationIDLabel;
    Label applicationIDValueLabel;
    Label mailingAddressLabel;
    Label mailingAddressValueLabel;
    Label activationCodeValueLabel;
    Label activationCodeLabel;
    Button activateButton;
    LinkLabel mailingAddressLinkLabel;
    RichTextBox activationCodeRichTextBox;

    public ActivationForm() 
        {
        InitializeComponent();
        }

    private void InitializeState()
        {
        using (SHA1 sha = SHA1.Create())
            {
            byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
            id = BitConverter.ToString(hash, 0, 8);
            }
        }

    void Form_Load(object sender, EventArgs args)
        {
        InitializeState();
        UpdateState();
        if (DialogResult == DialogResult.OK)
            {
            Close();
            }
        }

    private void mailingAddressLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        try
            {
            Process.Start("mailto:" + ConfigurationManager.AppSettings["MailingAddress"] + "?subject=Activation&body=" + Uri.EscapeDataString("Application ID: " + id));
            }
        catch (Win32Exception)
            {
            activationCodeValueLabel.Text = "No mail program opens here: write the application ID to the mailing address.";
            }
        }

    private void activateButton_Click(object sender, EventArgs e)
        {
        string code = activationCodeRichTextBox.Text.Trim();
        if (code.Length == 0)
            {
            activationCodeValueLabel.Text = "Paste the activation code below, then click Activate.";
            }
        else if (!IsValid(code))
            {
            activationCodeValueLabel.Text = "This activation code is not valid for this application ID.";
            }
        else
            {
            Directory.CreateDirectory(Path.GetDirectoryName(activationPath));
            File.WriteAllText(activationPath, code);
            DialogResult = DialogResult.OK;
            Close();
            }
        }

    protected override void Dispose(bool disposing) 
        {
        if (disposing && components != null)
            {
            components.Dispose();
            }
        base.Dispose(disposing);
        }

    private void UpdateState()
        {
        applicationIDValueLabel.Text = id;
        mailingAddressValueLabel.Text = ConfigurationManager.AppSettings["MailingAddress"];
        if (File.Exists(activationPath) && IsValid(File.ReadAllText(activationPath)))
            {
            activationCodeValueLabel.Text = "Activated.";
            DialogResult = DialogResult.OK;
            }
        else
            {
            activationCodeValueLabel.Text = "Not activated. Send the application ID by mail and paste the activation code you receive below.";
            }
        }

    private void InitializeComponent()
        {
        tableLayoutPanel1 = new TableLayoutPanel();
        applicationIDLabel = new Label();
        applicationIDValueLabel = new Label();
        mailingAddressLabel = new Label();
        mailingAddressValueLabel = new Label();
        mailingAddressLinkLabel = new LinkLabel();
        activationCodeLabel = new Label();
        activationCodeValueLabel = new Label();
        activationCodeRichTextBox = new RichTextBox();
        activateButton = new Button();
        tableLayoutPanel1.SuspendLayout();
        SuspendLayout();
        tableLayoutPanel1.ColumnCount = 2;
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel1.Dock = DockStyle.Fill;
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.Controls.Add(applicationIDLabel, 0, 0);
        tableLayoutPanel1.Controls.Add(applicationIDValueLabel, 1, 0);
        tableLayoutPanel1.Controls.Add(mailingAddressLabel, 0, 1);
        tableLayoutPanel1.Controls.Add(mailingAddressValueLabel, 1, 1);
        tableLayoutPanel1.Controls.Add(mailingAddressLinkLabel, 1, 2);
        tableLayoutPanel1.Controls.Add(activationCodeLabel, 0, 3);
        tableLayoutPanel1.Controls.Add(activationCodeValueLabel, 1, 3);
        tableLayoutPanel1.Controls.Add(activationCodeRichTextBox, 0, 4);
        tableLayoutPanel1.SetColumnSpan(activationCodeRichTextBox, 2);
        tableLayoutPanel1.Controls.Add(activateButton, 1, 5);
        applicationIDLabel.AutoSize = true;
        applicationIDLabel.Name = "applicationIDLabel";
        applicationIDLabel.Text = "Application ID:";
        applicationIDValueLabel.AutoSize = true;
        applicationIDValueLabel.Name = "applicationIDValueLabel";
        mailingAddressLabel.AutoSize = true;
        mailingAddressLabel.Name = "mailingAddressLabel";
        mailingAddressLabel.Text = "Mailing address:";
        mailingAddressValueLabel.AutoSize = true;
        mailingAddressValueLabel.Name = "mailingAddressValueLabel";
        mailingAddressLinkLabel.AutoSize = true;
        mailingAddressLinkLabel.Name = "mailingAddressLinkLabel";
        mailingAddressLinkLabel.Text = "Send the application ID by mail";
        mailingAddressLinkLabel.LinkClicked += mailingAddressLinkLabel_LinkClicked;
        activationCodeLabel.AutoSize = true;
        activationCodeLabel.Name = "activationCodeLabel";
        activationCodeLabel.Text = "Activation:";
        activationCodeValueLabel.AutoSize = true;
        activationCodeValueLabel.MaximumSize = new System.Drawing.Size(360, 0);
        activationCodeValueLabel.Name = "activationCodeValueLabel";
        activationCodeRichTextBox.Dock = DockStyle.Fill;
        activationCodeRichTextBox.Name = "activationCodeRichTextBox";
        activateButton.Anchor = AnchorStyles.Right;
        activateButton.Name = "activateButton";
        activateButton.Text = "Activate";
        activateButton.Click += activateButton_Click;
        ClientSize = new System.Drawing.Size(480, 260);
        Controls.Add(tableLayoutPanel1);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        Name = "ActivationForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "ZENDETIA AHS5P - Activation";
        Load += Form_Load;
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        ResumeLayout(false);
        }

    bool IsValid(string code)
        {
        try
            {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                RSAParameters key = new RSAParameters();
                key.Modulus = Convert.FromBase64String(PublicKey);
                key.Exponent = new byte[] { 1, 0, 1 };
                rsa.ImportParameters(key);
                return rsa.VerifyData(Encoding.UTF8.GetBytes(id), "SHA256", Convert.FromBase64String(code));
                }
            }
        catch (FormatException)
            {
            return false;
            }
        catch (CryptographicException)
            {
            return false;
            }
        }
    }
