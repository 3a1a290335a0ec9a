/*
 * Shows a modal dialog until the user opts out of it. Lord.Show looks for a flag file in the
 * startup folder and opens FrmMain only if that file is absent. FrmMain copies its checkbox into
 * DontShowItAgainNextTime only when OK is pressed, and Show then writes the empty flag file, so
 * later calls skip the dialog. Escape closes the dialog with Cancel, which never writes the flag.
 */
namespace Spirit.Funcs.ThanksForUsing{public class FrmMain:System.Windows.Forms.Form
{
bool dontShowItAgainNextTime;
public bool DontShowItAgainNextTime{get{return dontShowItAgainNextTime;}set{dontShowItAgainNextTime=value;}}
public FrmMain()
{
InitializeComponent();
}
System.ComponentModel.IContainer components;
System.Windows.Forms.CheckBox checkBoxDontShow;
void ButtonOk_Click(object sender,System.EventArgs e)
{
DontShowItAgainNextTime=checkBoxDontShow.Checked;DialogResult=System.Windows.Forms.DialogResult.OK;
}
System.Windows.Forms.Button buttonOk;
void FrmMain_Load(object sender,System.EventArgs e)
{
// KeyPreview lets the form see Escape before the focused control does, and AcceptButton makes
// Enter act as OK.
AcceptButton=buttonOk;KeyPreview=true;this.KeyDown+=FrmMain_KeyDown;
}
protected override void Dispose(bool disposing)
{
if(disposing&&components!=null){components.Dispose();}base.Dispose(disposing);
}
System.Windows.Forms.Label label2;
System.Windows.Forms.Label label1;
void InitializeComponent()
{
checkBoxDontShow=new System.Windows.Forms.CheckBox();buttonOk=new System.Windows.Forms.Button();label2=new System.Windows.Forms.Label();label1=new System.Windows.Forms.Label();
this.SuspendLayout();
checkBoxDontShow.AutoSize=true;
checkBoxDontShow.Location=new System.Drawing.Point(12,177);
checkBoxDontShow.Name=StringTable.Get(52038);checkBoxDontShow.Size=new System.Drawing.Size(96,16);checkBoxDontShow.TabIndex=0;
checkBoxDontShow.Text=StringTable.Get(41412);checkBoxDontShow.UseVisualStyleBackColor=true;
buttonOk.Location=new System.Drawing.Point(306,170);buttonOk.Name=StringTable.Get(4152);buttonOk.Size=new System.Drawing.Size(75,23);buttonOk.TabIndex=1;
buttonOk.Text=StringTable.Get(4166);buttonOk.UseVisualStyleBackColor=true;buttonOk.Click+=ButtonOk_Click;
label2.AutoSize=true;
label2.Font=new System.Drawing.Font(StringTable.Get(4652),9);label2.ForeColor=System.Drawing.Color.Red;label2.Location=new System.Drawing.Point(154,90);label2.Name=StringTable.Get(3258);
label2.Size=new System.Drawing.Size(185,12);label2.TabIndex=3;label2.Text=StringTable.Get(52094);
label1.AutoSize=true;label1.Font=new System.Drawing.Font(StringTable.Get(4652),9);
label1.ForeColor=System.Drawing.Color.Red;label1.Location=new System.Drawing.Point(47,54);label1.Name=StringTable.Get(70);label1.Size=new System.Drawing.Size(161,12);
label1.TabIndex=2;label1.Text=StringTable.Get(52130);
this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;this.BackColor=System.Drawing.Color.White;this.ClientSize=new System.Drawing.Size(393,209);
this.Controls.Add(label2);
this.Controls.Add(label1);this.Controls.Add(buttonOk);this.Controls.Add(checkBoxDontShow);this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;this.MaximizeBox=false;
this.MinimizeBox=false;this.Name=StringTable.Get(3882);this.ShowInTaskbar=false;this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text=StringTable.Get(52160);this.Load+=FrmMain_Load;
this.ResumeLayout(false);this.PerformLayout();
}
void FrmMain_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
{
if(e.KeyCode==System.Windows.Forms.Keys.Escape){DialogResult=System.Windows.Forms.DialogResult.Cancel;}
}
}public class Lord:FuncsLord
{
/// <summary>
/// Because it is static, one value is shared by every Lord instance.
/// </summary>
static bool showed;
public static bool Showed{get{return showed;}set{showed=value;}}
public Lord(){
string text=StringTable.Get(52160);ButtonText=text;MenuItemText=text;ImageKey=text;ShortCut=StringTable.Get(17388);IsTool=true;RenameModel=Spirit.Funcs.RenameModel.Both;}
public static void Show()
{
try{
string flagPath=System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,StringTable.Get(52172));
if(!System.IO.File.Exists(flagPath))
{
FrmMain form=new FrmMain();
if(form.ShowDialog()==System.Windows.Forms.DialogResult.OK&&form.DontShowItAgainNextTime)
{
System.IO.File.WriteAllText(flagPath,"");
}
}
}
catch{}}
protected override void Execute(System.Windows.Forms.ListView listView,System.Windows.Forms.ToolStripStatusLabel labelStatus,ref System.Data.DataTable dataTable){}
}
}
