using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace LorsaLin.Genel
{
    public static class Fonksionlar
    {
        /// <summary>
        /// Sends one mail through SmtpClient as Genel.MesajlariGonder does. The port and any other
        /// SMTP setting not given here come from the configuration's system.net/mailSettings.
        /// </summary>
        public static void SendMail(string from, string password, string host, string user, string to, string subject, string body, MailPriority priority, bool enableSsl)
        {
            MailMessage mail = new MailMessage(from, to, subject, body);
            mail.Priority = priority;
            mail.IsBodyHtml = true;

            SmtpClient smtp = new SmtpClient();
            smtp.Host = host;
            smtp.UseDefaultCredentials = false;
            smtp.Credentials = new NetworkCredential(user, password);
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
            smtp.EnableSsl = enableSsl;
            try
            {
                smtp.Send(mail);
            }
            finally
            {
                mail.Dispose();
            }
        }

        public static void ForEach<T>(IEnumerable<T> items, Action<T> action)
        {
            foreach (T item in items)
                action(item);
        }

        /// <summary>
        /// True when both arrays are null, or have the same length and equal items in order.
        /// </summary>
        public static bool ObjectArrayEquals(object[] a, object[] b)
        {
            if (a == null || b == null) return a == b;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (!object.Equals(a[i], b[i])) return false;
            }
            return true;
        }
    }
}
