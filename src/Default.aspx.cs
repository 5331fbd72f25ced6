/*
 * Sends one HTML email from a web form to every comma-separated address, with a JPEG embedded
 * inline rather than attached. The send button handler builds the message from the recipient,
 * subject and body text boxes. It wraps the body in an HTML view that points at the linked image
 * by content ID, then sends it over SMTP with SSL on port 587.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Net.Mail;

namespace SendEmailToMultipleEmailAddressesWithInlineImage
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_sendemail_Click(object sender, EventArgs e)
        {
            string email_ids = Txt_toaddress.Text;
            string sender1 = "sender@mail.example";


            string[] emailstring = email_ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            MailMessage mailmessage = new MailMessage();
            mailmessage.From = new MailAddress(sender1);
            foreach (string email_id in emailstring)
            {
                mailmessage.To.Add(new MailAddress(email_id));
            }

            string bodycontent = Txt_Bodycontent.Text + "<br/>" + @"<html><body><h1>Happy Coding</h1><br><img src=""cid:Email""  width='600' height='300'></body></html>";

            AlternateView alternateview = AlternateView.CreateAlternateViewFromString(bodycontent, null, "text/html");

            // Enter the inline image which you want to send with email.
            LinkedResource linkedresource = new LinkedResource(Server.MapPath("Selfie.jpeg"), "image/jpeg");

            // Must match the "cid:Email" reference in the body's img tag for the image to render
            // in place.
            linkedresource.ContentId = "Email";
            alternateview.LinkedResources.Add(linkedresource);

            mailmessage.AlternateViews.Add(alternateview);

            mailmessage.Subject = Txt_Subject.Text;
            mailmessage.Body = bodycontent;
            mailmessage.BodyEncoding = System.Text.Encoding.UTF8;
            mailmessage.IsBodyHtml=true;
            // The SMTP_HOST environment variable overrides the host when it is set.
            SmtpClient smtpclient = new SmtpClient(Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.gmail.com", 587);
            System.Net.NetworkCredential credential = new System.Net.NetworkCredential("sender@mail.example", "<SMTP_PASSWORD>");
            smtpclient.EnableSsl = true;
            smtpclient.UseDefaultCredentials = false;
            smtpclient.Credentials = credential;
            try
            {
                smtpclient.Send(mailmessage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether Send succeeds or throws, releasing the view and the client.
                alternateview.Dispose();
                smtpclient.Dispose();
            }

        }
    }
}
