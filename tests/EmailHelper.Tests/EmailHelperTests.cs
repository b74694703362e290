using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;
using Xunit;
using static EmailHelper.EmailHelper;

namespace EmailHelper.Tests
{
    public class EmailHelperTests
    {
        [Fact]
        public void Sends_a_plain_mail_with_its_attachment_to_the_smtp_server()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EmailHelperTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "report.txt");
            File.WriteAllText(file, "mean 4.2");
            try
            {
                using (var server = new SmtpServer.SmtpServer(0))
                {
                    new EmailHelperCOM().SendMailWithMailKit("Lab", "lab@example.test", "", new[] { "qa@example.test", "" },
                        "127.0.0.1", server.Port, "Weekly report", "See attached.", new[] { file, Path.Combine(dir, "missing.txt") },
                        EncryptType.NoEncrypt, false);

                    var received = Assert.Single(server.Messages);
                    Assert.Equal("lab@example.test", received.From);
                    Assert.Equal(new[] { "qa@example.test" }, received.To);
                    var message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(received.Data)));
                    Assert.Equal("Weekly report", message.Subject);
                    Assert.Equal("See attached.", message.TextBody.Trim());
                    var attachment = (MimePart)Assert.Single(message.Attachments);
                    // The header as sent: the parser would read a malformed media type as the default one.
                    Assert.StartsWith("application/octet-stream;", attachment.Headers[HeaderId.ContentType]);
                    Assert.Equal("report.txt", attachment.FileName);
                    var content = new MemoryStream();
                    attachment.Content.DecodeTo(content);
                    Assert.Equal("mean 4.2", Encoding.UTF8.GetString(content.ToArray()));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Refuses_a_mail_without_sender()
        {
            var e = Assert.Throws<Exception>(() => new EmailHelperCOM().SendMailWithMailKit("", "", "", new[] { "qa@example.test" },
                "127.0.0.1", 25, "s", "b", new string[0], EncryptType.NoEncrypt, false));
            Assert.Equal("Sender address or name is required", e.Message);
        }
    }
}
