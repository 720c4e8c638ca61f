// Stand-in for Microsoft.WindowsMobile.PocketOutlook, the phone's messaging API.
// The radio is a device: Send writes each message that would go out to standard output.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public enum ContactProperty
    {
        MobileTelephoneNumber
    }

    public class Recipient
    {
        public Recipient(string address) : this("", address)
        {
        }

        public Recipient(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; private set; }

        public string Address { get; private set; }
    }

    public class SmsException : Exception
    {
        public SmsException(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; private set; }
    }

    public class SmsMessage
    {
        private readonly List<Recipient> to = new List<Recipient>();

        public List<Recipient> To
        {
            get { return to; }
        }

        public string Body { get; set; }

        public void Send()
        {
            foreach (Recipient recipient in to)
            {
                Console.WriteLine("SMS to {0} ({1}): {2}", recipient.Address, recipient.Name, Body);
            }
        }
    }
}

namespace Microsoft.WindowsMobile.PocketOutlook.MessageInterception
{
    // The phone's SMS routing belongs to its OS; this only reports what it was asked.
    public class MessageInterceptor
    {
        private readonly string applicationId;

        public MessageInterceptor(string applicationId)
        {
            this.applicationId = applicationId;
        }

        public void DisableApplicationLauncher()
        {
            Console.WriteLine("SMS interception: application launcher disabled for {0}", applicationId);
        }
    }
}
