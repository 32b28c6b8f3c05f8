// Replacement for the mail library's mbox writer (namespace Aspose.Email.Storage.Mbox): mboxrd,
// with "From " separator lines and ">From " quoting.
using System;
using System.IO;

namespace Aspose.Email.Storage.Mbox
{
    public class MboxrdStorageWriter : IDisposable
    {
        public MboxrdStorageWriter(Stream stream, bool leaveOpen)
        {
            throw new NotImplementedException();
        }

        public void WriteMessage(MailMessage message)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
        }
    }
}
