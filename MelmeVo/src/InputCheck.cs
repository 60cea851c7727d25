/*
 * Validates a number typed into a TextBox and shows problems beside it through its own
 * ErrorProvider. Either bound defaults to NaN, meaning no limit on that side. CheckFormat parses
 * the text into Value and returns false, with Value set to NaN, when parsing fails or the number
 * falls outside the bounds. While Enable is false, checking is skipped and any shown error is
 * cleared.
 */
using System.Windows.Forms;

namespace MelmeVo {
    public class InputCheck {
        private double m_Value = double.NaN;
        private double m_min = double.NaN;
        private double m_max = double.NaN;
        private TextBox textBox;
        private ErrorProvider errorProvider;
        private bool m_Enable = true;

        public double Value {
            get {
                return m_Value;
            }
            set {
                m_Value = value;
            }

        }

        public bool Enable {
            get {
                return m_Enable;
            }
            set {
                m_Enable = value;
            }

        }

        public InputCheck(TextBox tb) {
            this.errorProvider = new ErrorProvider();
            this.textBox = tb;
        }

        public InputCheck(TextBox tb, double min, double max) {
            this.errorProvider = new ErrorProvider();
            this.textBox = tb;
            this.m_min = min;
            this.m_max = max;
        }

        /// <summary>
        /// This overwrites the stored bounds, so they also apply to later calls of the
        /// parameterless overload.
        /// </summary>
        public bool CheckFormat(double min, double max) {
            m_min = min;
            m_max = max;
            return CheckFormat();
        }

        public bool CheckFormat() {
            if (!m_Enable) {
                errorProvider.Clear();
                return true;
            }
            double d;
            // Text such as NaN parses successfully but is still reported below as a format error,
            // because the check looks at the parsed value. Example: bounds 0 and 10 with text 12
            // fail the max test, show the range message and return false.
            m_Value = (double.TryParse(this.textBox.Text, out d)) ? d : double.NaN;
            if (!double.IsNaN(m_Value)) {
                if (!double.IsNaN(m_min)) {
                    if (m_Value < m_min) {
                        errorProvider.SetError(textBox, string.Format(msgtxt.SETTING_RANGE, m_min.ToString(), m_max.ToString()));
                        m_Value = double.NaN;
                        return false;
                    }
                }
                if (!double.IsNaN(m_max)) {
                    if (m_Value > m_max) {
                        errorProvider.SetError(textBox, string.Format(msgtxt.SETTING_RANGE, m_min.ToString(), m_max.ToString()));
                        m_Value = double.NaN;
                        return false;
                    }
                }
            } else {
                errorProvider.SetError(textBox, msgtxt.FormatErr);
                m_Value = double.NaN;
                return false;
            }
            errorProvider.Clear();
            return true;
        }
    }
}
