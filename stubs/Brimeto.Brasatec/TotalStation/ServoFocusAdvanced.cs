// Stands in for the SDK's servo focus parameter interfaces, keys and enums.
namespace Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced
{
    public enum ServoFocusState
    {
    }

    public class ServoFocusParameterType
    {
        public static readonly ServoFocusParameterType DistanceMeters = new ServoFocusParameterType("DistanceMeters");
        public static readonly ServoFocusParameterType FocusMode = new ServoFocusParameterType("FocusMode");
        public static readonly ServoFocusParameterType PositionSteps = new ServoFocusParameterType("PositionSteps");

        private readonly string name;

        protected ServoFocusParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface IServoFocusAdvancedParameter
    {
    }

    public interface IServoFocusAdvancedParameterDistanceMeters : IServoFocusAdvancedParameter
    {
    }

    public interface IServoFocusAdvancedParameterFocusMode : IServoFocusAdvancedParameter
    {
    }

    public interface IServoFocusAdvancedParameterPositionSteps : IServoFocusAdvancedParameter
    {
        int MinimumPositionSteps { get; }
        int MaximumPositionSteps { get; }
    }
}
