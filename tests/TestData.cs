using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeldeRen.Tests
{
    /// <summary>Databases in the Notes stand-in's XML form, and ways into the forms.</summary>
    public static class TestData
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "teldeRenTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Writes a database of the given views (name and documents' XML) to fileName.</summary>
        public static string Database(string fileName, params string[] views)
        {
            string path = Path.Combine(NewFolder(), fileName);
            File.WriteAllText(path, "<database title=\"Test\">" + string.Concat(views) + "</database>");
            return path;
        }

        public static string View(string name, params string[] documents)
        {
            return "<view name=\"" + name + "\"" + (name == "($Calendar)" ? " calendar=\"true\"" : "") + ">" + string.Concat(documents) + "</view>";
        }

        public static string Document(params string[] items)
        {
            return "<document>" + string.Concat(items) + "</document>";
        }

        public static string Item(string name, string value, string type = null)
        {
            return "<item name=\"" + name + "\"" + (type == null ? "" : " type=\"" + type + "\"") + ">" + System.Security.SecurityElement.Escape(value) + "</item>";
        }

        /// <summary>count mails "Mail 1" ... from Ann to Bob, posted a day apart.</summary>
        public static string[] Mails(int count)
        {
            return Enumerable.Range(1, count).Select(i => Document(Item("Form", "Memo"), Item("Subject", "Mail " + i),
                Item("From", "Ann Lee <ann@acme.example>"), Item("SendTo", "bob@acme.example"),
                Item("PostedDate", new DateTime(2021, 1, 1).AddDays(i).ToString("s"), "datetime"), Item("Body", "Body " + i))).ToArray();
        }

        public static string Person(string first, string last)
        {
            return Document(Item("Form", "Person"), Item("FirstName", first), Item("LastName", last));
        }

        public static string Sample(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "Domino", fileName);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Runs action on this thread while a timer answers each dialog it opens: a message box is
        /// closed and its text kept, any other form is handed to answer. Gives the texts.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            List<Form> answered = new List<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                    {
                        answered.Add(form);
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add(Field<string>(form, "msgbox_text"));
                            form.Close();
                        }
                        else if (answer != null)
                        {
                            answer(form);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Pumps messages until done gives true, for at most a minute.</summary>
        public static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddMinutes(1);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>Every file under folder, relative, with "/" separators, sorted.</summary>
        public static List<string> Files(string folder)
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToList();
        }
    }
}
