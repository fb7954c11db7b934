using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters
{
    /// <summary>
    /// Shows cards written as rank and suit letters ("AsKd", "Th 9c") as HTML, each suit as its
    /// symbol in the suit's colour: red hearts and diamonds, black spades and clubs, or with a
    /// four-colour deck blue diamonds and green clubs. Other characters are kept as they are.
    /// </summary>
    internal class PokerCardsFormatter : IPropertyFormatter<string, string>
    {
        private readonly bool fourColorDeck;

        public PokerCardsFormatter(bool fourColorDeck)
        {
            this.fourColorDeck = fourColorDeck;
        }

        public string Format(string value, BLReportBase context)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var html = new StringBuilder();
            foreach (char symbol in value)
            {
                switch (symbol)
                {
                    case 's':
                        html.Append("<font color=\"black\">&#9824;</font>");
                        break;
                    case 'h':
                        html.Append("<font color=\"red\">&#9829;</font>");
                        break;
                    case 'd':
                        html.Append(fourColorDeck ? "<font color=\"blue\">&#9830;</font>" : "<font color=\"red\">&#9830;</font>");
                        break;
                    case 'c':
                        html.Append(fourColorDeck ? "<font color=\"green\">&#9827;</font>" : "<font color=\"black\">&#9827;</font>");
                        break;
                    case '<':
                        html.Append("&lt;");
                        break;
                    case '>':
                        html.Append("&gt;");
                        break;
                    case '&':
                        html.Append("&amp;");
                        break;
                    default:
                        html.Append(symbol);
                        break;
                }
            }

            return html.ToString();
        }
    }
}
