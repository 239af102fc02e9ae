namespace NorneDex.Native.Domain.Email
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Linq;

  using NorneDex.Native.Domain.FileSystem;

  public class EmailMessage
  {
    /// <summary>
    /// Gets messages to.
    /// </summary>
    public IEnumerable<string> To { get; }

    /// <summary>
    /// Gets messages cc.
    /// </summary>
    public IEnumerable<string> Cc { get; }

    /// <summary>
    /// Gets messages bcc.
    /// </summary>
    public IEnumerable<string> Bcc { get; }

    /// <summary>
    /// Gets messages subject.
    /// </summary>
    public string Subject { get; }

    /// <summary>
    /// Gets messages body.
    /// </summary>
    public string Body { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="EmailMessage"/> class.
    /// </summary>
    /// <param name="to">To field.</param>
    /// <param name="cc">Cc field.</param>
    /// <param name="bcc">Bcc field.</param>
    /// <param name="subject">Subject.</param>
    /// <param name="body">Body text.</param>
    public EmailMessage(string to = null, string cc = null, string bcc = null, string subject = null, string body = null)
        : this(ParseRecipients(to), ParseRecipients(cc), ParseRecipients(bcc), subject, body)
    {
    }

    /// <summary>
    /// Starts empty; callers add files after construction.
    /// </summary>
    public List<IFile> Attachments { get; } = new List<IFile>();

    /// <summary>
    /// Initializes a new instance of the <see cref="EmailMessage"/> class.
    /// </summary>
    /// <param name="to">To field.</param>
    /// <param name="cc">Cc field.</param>
    /// <param name="bcc">Bcc field.</param>
    /// <param name="subject">Subject.</param>
    /// <param name="body">Body text.</param>
    private EmailMessage(IEnumerable<string> to, IEnumerable<string> cc, IEnumerable<string> bcc, string subject, string body)
    {
      To = to;
      Cc = cc;
      Bcc = bcc;
      Subject = subject;
      Body = body;
    }

    private static IEnumerable<string> ParseRecipients(string recipients)
    {
      if (recipients == null)
      {
        return null;
      }

      // Parsing is lazy; the split and validation run each time the recipients are enumerated.
      // Invalid addresses are dropped silently, and a null input leaves the property null rather
      // than empty.
      return recipients.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
          .Where(IsValidEmail)
          .Select(x => x.Trim());
    }

    private static bool IsValidEmail(string mail)
    {
      if (string.IsNullOrWhiteSpace(mail))
      {
        return false;
      }

      var attribute = new EmailAddressAttribute();
      return attribute.IsValid(mail.Trim());
    }
  }
}
