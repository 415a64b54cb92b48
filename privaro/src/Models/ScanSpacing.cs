using privaro.Constants;
namespace privaro.Models
{
    /// <summary>
    /// This represents the model for scan spacing.
    /// </summary>
    public class ScanSpacing : NotifyPropertyChangeBaseModel
    {
        private string _spacingLabel;
        public string SpacingLabel
        {
            get => _spacingLabel;
            set
            {
                _spacingLabel = value;
                OnPropertyChanged(nameof(SpacingLabel));
            }
        }
        private string _spacingValue;
        public string SpacingValue
        {
            get => _spacingValue;
            set
            {
                _spacingValue = value;
                OnPropertyChanged(nameof(SpacingValue));
            }
        }

        private string _displayLabel;
        private string _unit;
        private int _multiplier;

        /// <summary>
        /// Constructor of scan spacing.
        /// </summary>
        /// <param name="spacingValue">Spacing in text.</param>
        /// <param name="spacingStaticText">Displayed label text.</param>
        /// <param name="multiplier">Multiplier value.</param>
        /// <param name="valueUnit">Spacing value and multiplier reference unit should be the same.</param>
        /// <param name="referenceUnit">If not same as valueUnit.</param>
        public ScanSpacing(string spacingValue, string spacingStaticText, int multiplier, string valueUnit, string referenceUnit = null)
        {
            // The fields are set before the properties because both formatted strings are built
            // from them.
            _displayLabel = spacingStaticText;
            _multiplier = multiplier;
            _unit = valueUnit;
            referenceUnit = string.IsNullOrEmpty(referenceUnit) ? _unit : referenceUnit;
            // When referenceUnit is null or empty the label reuses the value unit, so "1/10" with
            // multiplier 10 and unit "m" reads "1/10 @ 10 m".
            SpacingLabel = string.Format("{0} @ {1} {2}", _displayLabel, _multiplier, referenceUnit);
            // The value text always carries the value unit, joined by a single space, for example
            // "12.3 mm".
            SpacingValue = spacingValue + " " + _unit;
        }
    }
}
