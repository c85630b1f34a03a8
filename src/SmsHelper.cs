/*
 * Declares SmsHelper, an internal class with no members.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Mail;

namespace POS_Payment_System
{
    class SmsHelper
    {
    }
}
