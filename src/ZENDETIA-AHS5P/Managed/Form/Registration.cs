using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class MainForm3 : System.Windows.Forms.Form
    {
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
    RichTextBox openHereRichTextBox;

    public MainForm3() 
        {
        InitializeComponent();
        }

    private void InitializeState()
        {
        object[] arguments = new object[] { this };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "k/*.>NK'![", arguments);
        }

    void Form_Load(object sender, EventArgs args)
        {
        object[] arguments = new object[] { this, sender, args };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "WU#S*NK'![", arguments);
        }

    private void mailingAddressLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        object[] arguments = new object[] { this, sender, e };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "Sa)5rNK'![", arguments);
        }

    private void activateButton_Click(object sender, EventArgs e)
        {
        object[] arguments = new object[] { this, sender, e };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "eE`-UNK'![", arguments);
        }

    protected override void Dispose(bool disposing) 
        {
        object[] arguments = new object[] { this, disposing };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "fBSBWNK'![", arguments);
        }

    private void UpdateState()
        {
        object[] arguments = new object[] { this };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "YhP2!NK'![", arguments);
        }

    private void InitializeComponent()
        {
        object[] arguments = new object[] { this };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "X2BsYNK'![", arguments);
        }
    }
