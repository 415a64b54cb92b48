/*
 * Describes an option in a radio group by its integer value and whether it is selected.
 */
namespace privaro.Interfaces
{
    public interface IRadioOption
    {
        bool IsSelected { get; set; }

        int Value { get; set; }
    }
}
