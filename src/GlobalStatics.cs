/*
 * Two enums: a trial or expired registration state, and new or old entries.
 */
namespace Website_Emails_Extractor
{
    enum Registration_Type { Trial, Expired }
    enum EntryType { New, Old }
}
