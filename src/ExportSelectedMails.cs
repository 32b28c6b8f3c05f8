/*
 * Shows a progress dialog while a list of MapiMessage objects is written to disk on a worker
 * thread. Messages go either each into its own file in a chosen format, or all into one new PST
 * store. Export runs once the form is shown and picks the path: ExportPst for "pst", otherwise
 * ExportMessage per message. ExportMessage builds a file name from the naming convention, SaveAs
 * writes the file, and AppendFileNumberIfExists gives a name not yet on disk. Worker code touches
 * controls only through Invoke, and FailedCount is reported once at the end before DialogResult is
 * set to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
namespace TeldeRen
{
	public class ExportSelectedMails : Form
	{
		private List<MapiMessage> SelectedMessages;
		private string DestinationPath;
		private string Format;
		private string NamingConvention;
		private string NSFFilePath;
		private string FolderName;
		private Thread ExportingThread;
		private int FailedCount;
		/// <summary>
		/// Each of these characters in a subject or sender address becomes '-' before it goes into
		/// a file name.
		/// </summary>
		private char[] InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '[', ']', '^', '`', '~' };
		private char[] EntryCountChars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', '(', ')', ' ' };
		private IContainer components = null;
		private Label labelDate;
		private Label labelSubject;
		private Label labelFrom;
		private PictureBox pictureBox1;
		private Button btnAbort;
		private Label labelProgress;
		private ProgressBar progressBarExport;
		/// <summary>
		/// Export starts on its own thread once the form is shown, so its window handle exists for
		/// Invoke.
		/// </summary>
		public ExportSelectedMails(List<MapiMessage> messages, string naming, string path, string nsfpath, string foldername, string format)
		{
			InitializeComponent();
			SelectedMessages = messages;
			NamingConvention = naming;
			DestinationPath = path;
			Format = format;
			NSFFilePath = nsfpath;
			FolderName = foldername;
			ExportingThread = new Thread(Export);
			Shown += delegate { ExportingThread.Start(); };
		}
		private void Export()
		{
			try
			{
				// Value starts at 1 and Maximum is count + 1, so one step per message ends exactly
				// at Maximum; with 3 messages the bar goes 1 of 4 to 4 of 4. A failed Invoke here
				// is swallowed and export still runs.
				Invoke(new MethodInvoker(delegate
				{
					progressBarExport.Value = 1;
					progressBarExport.Maximum = SelectedMessages.Count + 1;
				}));
			}
			catch (Exception)
			{
			}
			// Only the exact lowercase "pst" selects the single-store path; any other value is
			// handled per message by SaveAs.
			if (Format == "pst")
			{
				ExportPst();
			}
			else
			{
				foreach (MapiMessage SelectedMessage in SelectedMessages)
				{
					ExportMessage(SelectedMessage);
					Invoke(new MethodInvoker(delegate
					{
						if (progressBarExport.Value < progressBarExport.Maximum)
						{
							progressBarExport.Value++;
						}
					}));
				}
			}
			// The bar is forced full even when the guarded increments stopped early.
			Invoke(new MethodInvoker(delegate
			{
				progressBarExport.Value = progressBarExport.Maximum;
				labelProgress.Text = "[ Export Completed.. ]";
				// FailedCount is raised only by ExportMessage's catch, so a PST run never reports
				// failures here.
				if (FailedCount > 0)
				{
					MessageBox.Show(this, FailedCount + " Messages Could Not Be Exported In " + Format.ToUpper() + " Format!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				DialogResult = DialogResult.OK;
			}));
		}
		private void ExportMessage(MapiMessage message)
		{
			Invoke(new MethodInvoker(delegate
			{
				labelProgress.Text = "[ Exporting Into " + Format + " ]";
				labelDate.Text = message.DeliveryTime.ToLongDateString();
				labelFrom.Text = message.SenderName + " < " + message.SenderEmailAddress + " > ";
				labelSubject.Text = message.Subject;
			}));
			try
			{
				// A null or empty subject becomes "(no subject)", which holds none of the invalid
				// characters; any other subject has each invalid character replaced. A null or
				// empty sender stays as it is and yields "[]" in the From patterns.
				string Subject = message.Subject;
				if (Subject == "" || Subject == null)
				{
					Subject = "(no subject)";
				}
				else
				{
					foreach (char oldChar in InvalidChars)
					{
						Subject = Subject.Replace(oldChar, '-');
					}
				}
				string From = message.SenderEmailAddress;
				if (!string.IsNullOrEmpty(From))
				{
					foreach (char fromChar in InvalidChars)
					{
						From = From.Replace(fromChar, '-');
					}
				}
				// ToString("s") is the sortable yyyy-MM-ddTHH:mm:ss form, so its first 10
				// characters are the date: "Report" on 5 April 2023 gives "Report (2023-04-05)".
				// ToString("d") is the current culture's short date with '/' swapped for '-', so
				// its order follows the culture, not the pattern name. The final Replace catches
				// colons from culture date separators.
				switch (NamingConvention)
				{
				case "Subject":
					SaveAs(message, DestinationPath + "/" + Subject, Format);
					break;
				case "Subject+Date(YYYY-MM-DD)":
					SaveAs(message, DestinationPath + "/" + (Subject + " (" + message.DeliveryTime.ToString("s").Substring(0, 10) + ")").Replace(":", "-"), Format);
					break;
				case "Subject+Date(DD-MM-YYYY)":
					SaveAs(message, DestinationPath + "/" + (Subject + " (" + message.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), Format);
					break;
				case "Date(YYYY-MM-DD)+Subject":
					SaveAs(message, DestinationPath + "/" + (" (" + message.DeliveryTime.ToString("s").Substring(0, 10) + ") " + Subject).Replace(":", "-"), Format);
					break;
				case "From+Subject+Date(DD-MM-YYYY)":
					SaveAs(message, DestinationPath + "/" + ("[" + From + "]-" + Subject + " (" + message.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), Format);
					break;
				case "From+Subject+Date(YYYY-MM-DD)":
					SaveAs(message, DestinationPath + "/" + ("[" + From + "]-" + Subject + " (" + message.DeliveryTime.ToString("s").Substring(0, 10) + ")").Replace(":", "-"), Format);
					break;
				case "Date(DD-MM-YYYY)+From+Subject":
					SaveAs(message, DestinationPath + "/" + (" (" + message.DeliveryTime.ToString("d").Replace('/', '-') + ") [" + From + "]-" + Subject).Replace(":", "-"), Format);
					break;
				case "Date(YYYY-MM-DD)+From+Subject":
					SaveAs(message, DestinationPath + "/" + (" (" + message.DeliveryTime.ToString("s").Substring(0, 10) + ") [" + From + "]" + Subject).Replace(":", "-"), Format);
					break;
				// An unknown convention gives the same name as "Subject+Date(DD-MM-YYYY)".
				default:
					SaveAs(message, DestinationPath + "/" + (Subject + " (" + message.DeliveryTime.ToString("d").Replace('/', '-') + ")").Replace(":", "-"), Format);
					break;
				}
			}
			catch (Exception)
			{
				// A message that cannot be saved in the format is counted and told at the end.
				FailedCount++;
			}
		}
		private void ExportPst()
		{
			Invoke(new MethodInvoker(delegate
			{
				labelProgress.Text = "[ Exporting Into " + Format + " ]";
			}));
			// The store is named after the NSF file plus the current long time with ':' and '/'
			// removed, e.g. "mail" at 14:05:09 gives "mail140509.pst" where that is the time
			// format.
			using (PersonalStorage personalStorage = PersonalStorage.Create(DestinationPath + "/" + Path.GetFileNameWithoutExtension(NSFFilePath) + DateTime.Now.ToLongTimeString().Replace(":", "").Replace("/", "") + ".pst", FileFormatVersion.Unicode))
			{
				personalStorage.Store.ChangeDisplayName(Path.GetFileNameWithoutExtension(NSFFilePath));
				// Every message goes into one subfolder named FolderName under the root.
				FolderInfo SelectedMessagesFolder = personalStorage.RootFolder.AddSubFolder(FolderName);
				foreach (MapiMessage selectedMessage in SelectedMessages)
				{
					SelectedMessagesFolder.AddMessage(selectedMessage);
					Invoke(new MethodInvoker(delegate
					{
						labelDate.Text = selectedMessage.DeliveryTime.ToLongDateString();
						labelFrom.Text = selectedMessage.SenderName + " < " + selectedMessage.SenderEmailAddress + " > ";
						labelSubject.Text = selectedMessage.Subject;
						if (progressBarExport.Value < progressBarExport.Maximum)
						{
							progressBarExport.Value++;
						}
					}));
				}
			}
		}
		private void SaveAs(MapiMessage message, string path, string Format)
		{
			// This MailMessage is used by the eml, emlx, html, mhtml and default branches; ics,
			// vcf and rtf read the MapiMessage directly.
			MailMessage mail = message.ToMailMessage(new MailConversionOptions
			{
				ConvertAsTnef = true
			});
			switch (Format)
			{
			case "emlx":
				mail.Save(AppendFileNumberIfExists(path + ".emlx", ".emlx"), new EmlSaveOptions(MailMessageSaveType.EmlxFormat));
				break;
			case "eml":
				mail.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
				break;
			case "html":
				mail.Save(AppendFileNumberIfExists(path + ".html", ".html"), SaveOptions.DefaultHtml);
				break;
			case "mhtml":
				mail.Save(AppendFileNumberIfExists(path + ".mhtml", ".mhtml"), SaveOptions.DefaultMhtml);
				break;
			// If the message is not a calendar item, the cast throws; ExportMessage catches it and
			// counts the message as failed. The vcf branch behaves the same for non-contacts.
			case "ics":
				((MapiCalendar)message.ToMapiMessageItem()).Save(AppendFileNumberIfExists(path + ".ics", ".ics"), AppointmentSaveFormat.Ics);
				break;
			case "vcf":
				((MapiContact)message.ToMapiMessageItem()).Save(AppendFileNumberIfExists(path + ".vcf", ".vcf"), ContactSaveFormat.VCard);
				break;
			// The raw BodyRtf string is written as is; FileMode.Create would overwrite, but the
			// name has already been made unique.
			case "rtf":
				using (StreamWriter rtfFile = new StreamWriter(new FileStream(AppendFileNumberIfExists(path + ".rtf", ".rtf"), FileMode.Create)))
				{
					rtfFile.Write(message.BodyRtf);
					rtfFile.Flush();
				}
				break;
			// Any unrecognised format is saved as EML.
			default:
				mail.Save(AppendFileNumberIfExists(path + ".eml", ".eml"), SaveOptions.DefaultEml);
				break;
			}
		}
		private string AppendFileNumberIfExists(string file, string ext)
		{
			// A free name is returned unchanged. Otherwise numbering starts: if "Report.eml"
			// exists, "Report (1).eml", "Report (2).eml" and so on are tried in turn.
			if (File.Exists(file))
			{
				string folder = Path.GetDirectoryName(file);
				string fileName = Path.GetFileNameWithoutExtension(file);
				string fileExt = string.Empty;
				// An empty ext keeps the file's own extension.
				if (ext == string.Empty)
				{
					fileExt = Path.GetExtension(file);
				}
				else
				{
					fileExt = ext;
				}
				int count = 0;
				Regex checkFileNumber = new Regex("\\(([0-9]+)\\)$");
				Match found = checkFileNumber.Match(fileName);
				string spaceCharacter = " ";
				// A trailing "(n)" continues the count with no extra space: "Report (3)" becomes
				// "Report " with count 3, so the first try is "Report (4)". A number too large for
				// int makes int.Parse throw, and ExportMessage counts that message as failed.
				if (found.Success)
				{
					spaceCharacter = string.Empty;
					string NumString = found.Groups[1].Captures[0].Value;
					count = int.Parse(NumString);
					fileName = fileName.Replace("(" + NumString + ")", "");
				}
				while (true)
				{
					count++;
					file = Path.Combine(folder, $"{fileName}{spaceCharacter}({count}){fileExt}");
					if (!File.Exists(file))
					{
						break;
					}
				}
			}
			return file;
		}
		private void btnAbort_MouseEnter(object sender, EventArgs e)
		{
			// Hover inverts the colours. MouseLeave sets a text colour different from the
			// designer's, so the button looks different after the first hover.
			btnAbort.BackColor = Color.FromArgb(67, 130, 197);
			btnAbort.ForeColor = Color.White;
		}
		private void btnAbort_MouseLeave(object sender, EventArgs e)
		{
			btnAbort.BackColor = Color.White;
			btnAbort.ForeColor = Color.FromArgb(67, 130, 197);
		}
		private void btnAbort_Click(object sender, EventArgs e)
		{
			if (ExportingThread != null)
			{
				// Stopping mid-run leaves every file already written in place; nothing here
				// removes them.
				ExportingThread.Abort();
				MessageBox.Show("Process Aborted!");
				Close();
			}
		}
		/// <summary>
		/// Releases designer components before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the dialog's controls; equal minimum and maximum sizes keep the window fixed at
		/// 750 by 340.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ExportSelectedMails));
			this.labelDate = new System.Windows.Forms.Label();
			this.labelSubject = new System.Windows.Forms.Label();
			this.labelFrom = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnAbort = new System.Windows.Forms.Button();
			this.labelProgress = new System.Windows.Forms.Label();
			this.progressBarExport = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			this.labelDate.AutoSize = true;
			this.labelDate.Location = new System.Drawing.Point(168, 78);
			this.labelDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(73, 17);
			this.labelDate.TabIndex = 40;
			this.labelDate.Text = "Date Time";
			this.labelSubject.AutoSize = true;
			this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelSubject.Location = new System.Drawing.Point(168, 154);
			this.labelSubject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelSubject.Name = "labelSubject";
			this.labelSubject.Size = new System.Drawing.Size(89, 18);
			this.labelSubject.TabIndex = 39;
			this.labelSubject.Text = "SUBJECT : ";
			this.labelFrom.AutoSize = true;
			this.labelFrom.Location = new System.Drawing.Point(168, 114);
			this.labelFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelFrom.Name = "labelFrom";
			this.labelFrom.Size = new System.Drawing.Size(64, 17);
			this.labelFrom.TabIndex = 38;
			this.labelFrom.Text = "FROM  : ";
			this.pictureBox1.Image = TeldeRen.Properties.Resources.profile_1;
			this.pictureBox1.Location = new System.Drawing.Point(23, 71);
			this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(108, 101);
			this.pictureBox1.TabIndex = 37;
			this.pictureBox1.TabStop = false;
			this.btnAbort.BackColor = System.Drawing.Color.White;
			this.btnAbort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAbort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnAbort.ForeColor = System.Drawing.Color.FromArgb(53, 146, 161);
			this.btnAbort.Location = new System.Drawing.Point(303, 250);
			this.btnAbort.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(140, 38);
			this.btnAbort.TabIndex = 36;
			this.btnAbort.Text = "Abort";
			this.btnAbort.UseVisualStyleBackColor = false;
			this.btnAbort.Click += new System.EventHandler(btnAbort_Click);
			this.btnAbort.MouseEnter += new System.EventHandler(btnAbort_MouseEnter);
			this.btnAbort.MouseLeave += new System.EventHandler(btnAbort_MouseLeave);
			this.labelProgress.AutoSize = true;
			this.labelProgress.Font = new System.Drawing.Font("Calibri", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.labelProgress.Location = new System.Drawing.Point(24, 16);
			this.labelProgress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelProgress.Name = "labelProgress";
			this.labelProgress.Size = new System.Drawing.Size(99, 23);
			this.labelProgress.TabIndex = 35;
			this.labelProgress.Text = "Exporting...";
			this.progressBarExport.Location = new System.Drawing.Point(20, 201);
			this.progressBarExport.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.progressBarExport.Name = "progressBarExport";
			this.progressBarExport.Size = new System.Drawing.Size(695, 28);
			this.progressBarExport.TabIndex = 34;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(732, 293);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.labelSubject);
			this.Controls.Add(this.labelFrom);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.progressBarExport);
			this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(750, 340);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(750, 340);
			this.Name = "ExportSelectedMails";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import Selected Mails";
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
