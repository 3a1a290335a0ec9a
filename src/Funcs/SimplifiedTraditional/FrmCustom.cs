/*
 * Edits a word list kept as a UTF-8 text file in the startup folder, one entry per line. On load
 * the text box is filled from that file, or with a single default entry when no file exists.
 * Pressing OK saves the trimmed, non-blank lines with duplicates dropped and closes the dialog
 * with OK.
 */
namespace Spirit.Funcs.SimplifiedTraditional{public class FrmCustom:System.Windows.Forms.Form
{
string customFilePath;
public FrmCustom(){
InitializeComponent();
customFilePath=System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath,StringTable.Get(52212));}
System.ComponentModel.IContainer components;
System.Windows.Forms.Label label1;
System.Windows.Forms.Label label2;
System.Windows.Forms.Button buttonOk;
System.Windows.Forms.Button buttonClear;
System.Windows.Forms.GroupBox groupBox1;
System.Windows.Forms.Label label3;
System.Windows.Forms.Label label4;
System.Windows.Forms.GroupBox groupBox2;
System.Windows.Forms.TextBox textBoxWords;
void FrmCustom_Load(object sender,System.EventArgs e)
{
var words=new System.Collections.Generic.HashSet<string>();
words.Add(StringTable.Get(52242));
if(System.IO.File.Exists(customFilePath))
{
// An existing file replaces the default entry, even when it holds no usable lines.
words.Clear();
foreach(string line in System.IO.File.ReadAllLines(customFilePath,System.Text.Encoding.UTF8))
{
if(!string.IsNullOrEmpty(line)&&line.Trim()!=""){words.Add(line.Trim());}
}
}
textBoxWords.Lines=System.Linq.Enumerable.ToArray(words);
}
void ButtonOk_Click(object sender,System.EventArgs e)
{
var words=new System.Collections.Generic.HashSet<string>();
foreach(string line in textBoxWords.Lines)
{
if(!string.IsNullOrEmpty(line)&&line.Trim()!=""){words.Add(line.Trim());}
}
// This overwrites the whole file. Clear only empties the box, so the saved list is kept until OK
// is pressed. For example, "  abc ", "abc" and a blank line are saved as a single line, abc.
System.IO.File.WriteAllLines(customFilePath,System.Linq.Enumerable.ToArray(words),System.Text.Encoding.UTF8);
DialogResult=System.Windows.Forms.DialogResult.OK;
}
void ButtonClear_Click(object sender,System.EventArgs e)
{
textBoxWords.Clear();
}
protected override void Dispose(bool disposing)
{
if(disposing&&components!=null){components.Dispose();}base.Dispose(disposing);
}
void InitializeComponent()
{
label1=new System.Windows.Forms.Label();label2=new System.Windows.Forms.Label();buttonOk=new System.Windows.Forms.Button();buttonClear=new System.Windows.Forms.Button();groupBox1=new System.Windows.Forms.GroupBox();
label3=new System.Windows.Forms.Label();label4=new System.Windows.Forms.Label();groupBox2=new System.Windows.Forms.GroupBox();textBoxWords=new System.Windows.Forms.TextBox();
groupBox1.SuspendLayout();groupBox2.SuspendLayout();
this.SuspendLayout();
label1.AutoSize=true;
label1.Location=new System.Drawing.Point(12,22);
label1.Name=StringTable.Get(70);label1.Size=new System.Drawing.Size(461,12);label1.TabIndex=2;label1.Text=StringTable.Get(52250);
label2.AutoSize=true;
label2.Location=new System.Drawing.Point(12,48);
label2.Name=StringTable.Get(3258);label2.Size=new System.Drawing.Size(365,12);label2.TabIndex=3;
label2.Text=StringTable.Get(52330);
buttonOk.Location=new System.Drawing.Point(434,478);buttonOk.Name=StringTable.Get(2740);buttonOk.Size=new System.Drawing.Size(75,23);buttonOk.TabIndex=4;
buttonOk.Text=StringTable.Get(2758);buttonOk.UseVisualStyleBackColor=true;buttonOk.Click+=ButtonOk_Click;
buttonClear.Location=new System.Drawing.Point(14,478);buttonClear.Name=StringTable.Get(52394);buttonClear.Size=new System.Drawing.Size(75,23);buttonClear.TabIndex=5;
buttonClear.Text=StringTable.Get(52414);
buttonClear.UseVisualStyleBackColor=true;buttonClear.Click+=ButtonClear_Click;
groupBox1.Controls.Add(label4);
groupBox1.Controls.Add(label3);groupBox1.Location=new System.Drawing.Point(14,74);groupBox1.Name=StringTable.Get(14724);groupBox1.Size=new System.Drawing.Size(495,81);
groupBox1.TabIndex=6;groupBox1.TabStop=false;groupBox1.Text=StringTable.Get(52422);
label3.AutoSize=true;
label3.Location=new System.Drawing.Point(27,29);
label3.Name=StringTable.Get(3336);label3.Size=new System.Drawing.Size(29,12);label3.TabIndex=0;label3.Text=StringTable.Get(52242);
label4.AutoSize=true;
label4.Location=new System.Drawing.Point(27,54);
label4.Name=StringTable.Get(3568);label4.Size=new System.Drawing.Size(53,12);label4.TabIndex=1;label4.Text=StringTable.Get(52430);
groupBox2.Controls.Add(textBoxWords);
groupBox2.Location=new System.Drawing.Point(12,169);groupBox2.Name=StringTable.Get(15076);groupBox2.Size=new System.Drawing.Size(497,302);
groupBox2.TabIndex=7;groupBox2.TabStop=false;groupBox2.Text=StringTable.Get(52442);
textBoxWords.Dock=System.Windows.Forms.DockStyle.Fill;
textBoxWords.Location=new System.Drawing.Point(3,17);
textBoxWords.Multiline=true;textBoxWords.Name=StringTable.Get(52456);textBoxWords.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;textBoxWords.Size=new System.Drawing.Size(491,282);textBoxWords.TabIndex=1;
this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.ClientSize=new System.Drawing.Size(525,513);
this.Controls.Add(groupBox2);
this.Controls.Add(groupBox1);this.Controls.Add(buttonClear);this.Controls.Add(buttonOk);this.Controls.Add(label2);this.Controls.Add(label1);this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
this.MaximizeBox=false;this.MinimizeBox=false;this.Name=StringTable.Get(52476);this.ShowInTaskbar=false;this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
this.Text=StringTable.Get(52498);
this.Load+=FrmCustom_Load;
groupBox1.ResumeLayout(false);groupBox1.PerformLayout();groupBox2.ResumeLayout(false);groupBox2.PerformLayout();
this.ResumeLayout(false);this.PerformLayout();
}}
}
