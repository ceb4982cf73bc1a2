/*
 * Sends plain mail through one SMTP server with a fixed sender and login, to a recipient list
 * built up beforehand. Contacts added with AddContact stay until ClearContacts, so every Send goes
 * to all of them. The two shorter Send overloads wrap their arguments into the StringCollection
 * form.
 */
using System.Net;
using System.Net.Mail;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;

namespace FenroNor.PlantToolsCommon
{
    public class Mailer
    {
        public Mailer(string senderAddres, 
                      string user, 
                      string password, 
                      string smtpAddress, 
                      int smtpPort)
        {
            SenderAddress = senderAddres;
            User = user;
            Password = password;
            SmtpAddress = smtpAddress;
            SmtpPort = smtpPort;
        }

        public string SenderAddress { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string SmtpAddress { get; set; }

        public int SmtpPort { get; set; }

        /// <summary>
        /// Kept across sends, and duplicates are not filtered.
        /// </summary>
        private readonly List<string> m_contacts = new List<string>();

        public void AddContact(string contact)
        {
            m_contacts.Add(contact);
        }

        public void ClearContacts()
        {
            m_contacts.Clear();
        }

        public void Send(string mailTitle, string mailBody, StringCollection attachements)
        {
            var mailMessage = new MailMessage();
            foreach (string contact in m_contacts)
            {
                mailMessage.To.Add(contact);
            }
            var fromMailAddress = new MailAddress(SenderAddress);
            mailMessage.From = fromMailAddress;
            mailMessage.Subject = mailTitle;
            mailMessage.Body = mailBody;
            // A null or empty attachment list sends the mail without files, and paths that do not
            // exist are skipped without error.
            if(attachements != null && attachements.Count > 0)
            {
                foreach(string attachedFile in attachements)
                {
                    if(File.Exists(attachedFile))
                    {
                        var attachement = new Attachment(attachedFile);
                        mailMessage.Attachments.Add(attachement);
                    }
                }
            }
            // A new client is made on each call and always given the stored credentials; Send
            // blocks until the message is handed over or an exception is thrown.
            var smtpClient = new SmtpClient(SmtpAddress, SmtpPort);
            var smtpUserInfo = new NetworkCredential(User, Password);
            smtpClient.Credentials = smtpUserInfo;
            smtpClient.Send(mailMessage);
        }

        public void Send(string mailTitle, string mailBody, string attachedFile)
        {
            StringCollection attachements = null;
            // A null or empty path means the mail goes without an attachment.
            if (!string.IsNullOrEmpty(attachedFile))
            { 
                attachements = new StringCollection {attachedFile};
            }
            Send(mailTitle, mailBody, attachements);
        }

        public void Send(string mailTitle, string mailBody)
        {
            StringCollection attachements = null;
            Send(mailTitle, mailBody, attachements);
        }
    }
}
