/*
 * Builds a MIME message with MimeKit and sends it over SMTP with MailKit, exposed to COM callers
 * through one method. Each call carries everything needed: sender, optional password, recipients,
 * server, port, body, attachment paths, an encryption choice and an HTML flag. The method fills
 * From and To, builds either an HTML body with files embedded inline or a multipart/mixed
 * plain-text body with files attached, then connects, optionally authenticates, sends and
 * disconnects. No state is kept between calls.
 */
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace EmailHelper
{
    public class EmailHelper
    {
        [ComVisible(true)]
        [Guid("70BDBF84-D523-49E9-A6D6-C7C52E7AB0A9")]
        [ClassInterface(ClassInterfaceType.None)]
        public class EmailHelperCOM : IEmailHelperCOMInterface
        {
            /// <summary>
            /// RecipientAddress and Attachments must be non-null arrays, since they are read with
            /// Length and foreach; attachment paths that do not exist on disk are skipped without
            /// error.
            /// </summary>
            public void SendMailWithMailKit(string SenderName, string SenderAddress, string Password, string[] RecipientAddress, string SMTPserver, int port, string Subject, string Body, string[] Attachments, EncryptType encrypt, bool UseHTML)
            {

                MimeMessage message = new MimeMessage();
                // With only a name given, the trimmed name becomes the address, so a name of "
                // ops@host " yields address "ops@host".
                if (string.IsNullOrEmpty(SenderAddress) && !string.IsNullOrEmpty(SenderName))
                {
                    SenderAddress = SenderName.Trim();
                }
                if (string.IsNullOrEmpty(SenderAddress) && string.IsNullOrEmpty(SenderName))
                {
                    throw new Exception("Sender address or name is required");
                }
                message.From.Add(new MailboxAddress(SenderName, SenderAddress));
                var recipientAddresses = new List<MailboxAddress>();
                // Empty entries are dropped and the rest are trimmed, each added with an empty
                // display name.
                for (int i = 0; i < RecipientAddress.Length; i++)
                {
                    var emailAddress = RecipientAddress[i];
                    if (!string.IsNullOrEmpty(emailAddress))
                    {
                        recipientAddresses.Add(new MailboxAddress("", emailAddress.Trim()));
                    }
                }
                message.To.AddRange(recipientAddresses);
                message.Subject = Subject;

                // This container is only used by the plain-text branch; the HTML branch builds its
                // own body.
                Multipart messageBody = new Multipart("mixed");

                if (UseHTML)
                {
                    var builder = new BodyBuilder();
                    // Body is concatenated without escaping, so any markup it contains is rendered
                    // as HTML.
                    builder.HtmlBody = "<html><body><p>" + Body + "</p>";
                    foreach (var attachmentFilename in Attachments)
                    {
                        if (File.Exists(attachmentFilename))
                        {
                            string img = Convert.ToBase64String(File.ReadAllBytes(attachmentFilename));
                            // Every existing file becomes a linked resource shown through an img
                            // tag, whatever its type; a fresh random Content-Id keeps several
                            // files from colliding.
                            var rez = builder.LinkedResources.Add(attachmentFilename);
                            rez.ContentId = "image_" + Guid.NewGuid();
                            rez.ContentDisposition = new ContentDisposition("inline");
                            builder.HtmlBody += "<img src='cid:" + rez.ContentId + "' alt='Embedded Image'>";

                        }
                    }
                    builder.HtmlBody += "</body></html>";
                    // MimeKit wraps the HTML and its linked resources into a single related body
                    // part.
                    var bdy = builder.ToMessageBody();

                    message.Body = bdy;
                }
                else
                {
                    TextPart plainTextPart = new TextPart("plain")
                    {
                        Text = Body
                    };
                    messageBody.Add(plainTextPart);

                    foreach (var attachmentFilename in Attachments)
                    {
                        if (File.Exists(attachmentFilename))
                        {
                            // Every file is sent as application/octet-stream with its bytes
                            // Base64-encoded.
                            MimePart attachment = new MimePart("application", "octet-stream")
                            {
                                Content = new MimeContent(File.OpenRead(attachmentFilename), ContentEncoding.Default),
                                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                                ContentTransferEncoding = ContentEncoding.Base64,
                                FileName = Path.GetFileName(attachmentFilename)
                            };
                            messageBody.Add(attachment);
                        }
                    }

                    message.Body = messageBody;
                }

                using (var smtp = new SmtpClient())
                {
                    // UseSSL opens TLS immediately on connect, UseTLS upgrades a plain connection
                    // with STARTTLS, and NoEncrypt passes Auto, which lets MailKit pick SSL or
                    // STARTTLS from the port and server.
                    if (encrypt == EncryptType.UseSSL)
                    {
                        smtp.Connect(SMTPserver.Trim(), port, MailKit.Security.SecureSocketOptions.SslOnConnect);
                    }
                    else if (encrypt == EncryptType.UseTLS)
                    {
                        smtp.Connect(SMTPserver.Trim(), port, MailKit.Security.SecureSocketOptions.StartTls);
                    }
                    else
                    {
                        smtp.Connect(SMTPserver.Trim(), port, MailKit.Security.SecureSocketOptions.Auto);
                    }

                    // Login uses the sender address, which may be the name copied in above; with
                    // no password the message is sent unauthenticated.
                    if (!string.IsNullOrEmpty(SenderAddress) && !string.IsNullOrEmpty(Password))
                    {
                        smtp.Authenticate(SenderAddress.Trim(), Password);
                    }

                    smtp.Send(message);
                    // Passing true sends QUIT so the server closes the session cleanly.
                    smtp.Disconnect(true);
                }
            }
        }

        [ComVisible(true)]
        [Guid("477F2EA9-4884-4367-82BB-F5CAE3CDC1D7")]
        public interface IEmailHelperCOMInterface
        {
            /// <summary>
            /// A fixed DispId lets late-bound IDispatch callers invoke this method by a stable
            /// number.
            /// </summary>
            [DispId(1)]
            void SendMailWithMailKit(string SenderName
                , string SenderAddress, string Password
                , string[] RecipientAddress
                , string SMTPserver
                , int port
                , string Subject
                , string Body
                , string[] Attachments
                , EncryptType encrypt
                , bool UseHTML
                );
        }

        [ComVisible(true)]
        [Guid("2C997E7C-3330-43D1-8AA4-67DBEB7152BD")]
        public enum EncryptType
        {
            /// <summary>
            /// Values are 0, 1, 2 in declaration order and COM callers pass them as integers, so
            /// reordering would change their meaning.
            /// </summary>
            UseTLS,
            UseSSL,
            NoEncrypt
        }
    }
}
