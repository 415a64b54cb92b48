namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.TotalStation;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// This class implements the base of the measure points interface.
    /// </summary>
    public abstract class BrasatecMeasurePointsBase : IBrasatecMeasurePoints
    {
        /// <summary>
        /// Lists the supported measurement parameter types.
        /// </summary>
        /// <returns>The supported measurement parameter types.</returns>
        public abstract IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes();

        /// <summary>
        /// Creates a measurement parameter of a specified type.
        /// </summary>
        /// <param name="measurementParameterType">The measurement parameter type.</param>
        /// <returns>The IMeasurementParameter instance.</returns>
        public abstract IMeasurementParameter CreateMeasurementParameter(
            MeasurementParameterType measurementParameterType);

        /// <summary>
        /// Gets or sets the measurement state of the total station.
        /// The state can be "Idle" or "Measuring".
        /// </summary>
        public MeasurementState MeasurementState
        {
            get
            {
                // The state starts as Idle through the field initializer, so no state-changed
                // event is raised for the initial value.
                return measurementState;
            }
            protected set
            {
                // The field is assigned before the event is raised, so handlers that read
                // MeasurementState see the new value. The event fires on every set, including when
                // the value does not change.
                this.measurementState = value;
                this.OnMeasurementStateChanged(this, new MeasurementStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Measures points and raises the Data event with one observation container for each point.
        /// </summary>
        /// <remarks>
        /// IMeasurementParameterPointList is a mandatory parameter for this method.<br/>
        /// Depending on the total station implementation, there might be additional requirements to the parameters, for
        /// example regarding correctly switching the instrument into reflectorless operation.
        /// This can either be done automatically by the implementation, or require the inclusion of a
        /// IMeasurementParameterTargetType with a value of TargetType.Reflectorless in the parameters.<br/>
        /// Asynchronous operation can be used by calling BeginMeasure.
        /// </remarks>
        /// <param name="parameters">The measurement parameters.</param>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        /// <exception cref="System.ArgumentException">Thrown when a measurement mode is not supported.</exception>
        /// <exception cref="TotalStationComDriver">Thrown when a total station error occurred.</exception>
        public abstract void Measure(IEnumerable<IMeasurementParameter> parameters);

        /// <summary>
        /// Cancels the current measurement. After a measurement has started, this method can
        /// be called from a different thread to stop a measurement.
        /// </summary>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        public abstract void CancelMeasure();

        /// <summary>
        /// Occurs when measurement data on a point or other data that has been measured is available.
        /// </summary>
        /// <remarks>
        /// This event will be fired from a separate thread at a user-defined interval.
        /// </remarks>
        public virtual event EventHandler<MeasureDataEventArgs> Data;

        /// <summary>
        /// Occurs when the instrument is starting or stopping an operation.
        /// </summary>
        public virtual event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;

        /// <summary>
        /// Data is only forwarded while the state is not Idle. Containers that arrive after a
        /// derived class has set the state back to Idle are dropped without notice.
        /// </summary>
        private void OnData(object sender, ObservationContainer observationsContainer)
        {
            // Because this compares against Idle and nothing else, any non-Idle state counts as
            // measuring for delivery purposes.
            if (MeasurementState != MeasurementState.Idle)
            {
                // The delegate is copied into a local so that a handler removed on another thread
                // between the null check and the call cannot cause a null reference.
                var handler = this.Data;
                if (handler != null)
                {
                    handler(sender, new MeasureDataEventArgs(observationsContainer));
                }
            }
        }

        private void OnMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
        {
            // This uses the same local-copy pattern as OnData, since state changes can be set from
            // the measuring thread while subscribers attach from another.
            var handler = this.MeasurementStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Measures points and raises the Data event with one observation container for each point asynchronously.
        /// </summary>
        /// <remarks>
        /// IMeasurementParameterPointList is a mandatory parameter for this method.<br/>
        /// Depending on the total station implementation, there might be additional requirements to the parameters, for
        /// example regarding correctly switching the instrument into reflectorless operation.
        /// This can either be done automatically by the implementation, or require the inclusion of a
        /// IMeasurementParameterTargetType with a value of TargetType.Reflectorless in the parameters.
        /// </remarks>
        /// <param name="parameters">The measurement parameters.</param>
        /// <param name="callback">The method to be called when the asynchronous operation is completed.</param>
        /// <param name="state">An object containing state information for this asynchronous operation.</param>
        /// <returns>
        /// An AsyncResult instance that references the asynchronous operation.
        /// It must be passed to the corresponding EndMeasurement method to retrieve the results.
        /// </returns>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        /// <exception cref="System.ArgumentException">Thrown when a measurement mode is not supported.</exception>
        /// <exception cref="TotalStationComDriver">Thrown when a total station error occurred.</exception>
        public virtual IAsyncResult BeginMeasure(
            IEnumerable<IMeasurementParameter> parameters, AsyncCallback callback, object state)
        {
            // The abstract Measure is wrapped, so the asynchronous path runs exactly the same
            // parameter checks and exceptions as the synchronous one. Those exceptions reach the
            // caller through EndMeasure, not here.
            return AsyncHelper.BeginMethod(new Action<IEnumerable<IMeasurementParameter>>(this.Measure),
                parameters, callback, state);
        }

        /// <summary>
        /// Measures points and raises the Data event with one observation container for each point asynchronously.
        /// </summary>
        /// <remarks>
        /// IMeasurementParameterPointList is a mandatory parameter for this method.<br/>
        /// Depending on the total station implementation, there might be additional requirements to the parameters, for
        /// example regarding correctly switching the instrument into reflectorless operation.
        /// This can either be done automatically by the implementation, or require the inclusion of a
        /// IMeasurementParameterTargetType with a value of TargetType.Reflectorless in the parameters.
        /// </remarks>
        /// <param name="parameters">The measurement parameters.</param>
        /// <param name="callback">The method to be called when the asynchronous operation is completed.</param>
        /// <returns>
        /// An AsyncResult instance that references the asynchronous operation.
        /// It must be passed to the corresponding EndMeasurement method to retrieve the results.
        /// </returns>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        /// <exception cref="System.ArgumentException">Thrown when a measurement mode is not supported.</exception>
        /// <exception cref="TotalStationComDriver">Thrown when a total station error occurred.</exception>
        public virtual IAsyncResult BeginMeasure(
            IEnumerable<IMeasurementParameter> parameters, AsyncCallback callback)
        {
            // This overload passes a null state object, so AsyncState on the returned result is
            // null.
            return this.BeginMeasure(parameters, callback, null);
        }

        /// <summary>
        /// Ends an asynchronous measurement.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        public virtual void EndMeasure(IAsyncResult asyncResult)
        {
            // The result passed in must come from BeginMeasure on this instance, because it is
            // handed straight to the helper that finishes the operation.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Cancels an asynchronous cancel measure operation by calling CancelMeasure.
        /// </summary>
        /// <param name="callback">The delegate.</param>
        /// <param name="state">The state.</param>
        /// <returns>The IAsyncResult.</returns>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        /// <exception cref="System.ArgumentException">Thrown when a measurement mode is not supported.</exception>
        /// <exception cref="TotalStationComDriver">Thrown when a total station error occurred.</exception>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state)
        {
            // CancelMeasure runs through the same helper as Measure. This lets a cancel be started
            // without blocking while a measurement is still running.
            return AsyncHelper.BeginMethod(this.CancelMeasure, callback, state);
        }

        /// <summary>
        /// Cancels an asynchronous cancel measure operation by calling CancelMeasure.
        /// </summary>
        /// <param name="callback">The delegate.</param>
        /// <returns>The IAsyncResult.</returns>
        public virtual IAsyncResult BeginCancelMeasure(AsyncCallback callback)
        {
            // This overload passes a null state object, so AsyncState on the returned result is
            // null.
            return this.BeginCancelMeasure(callback, null);
        }

        /// <summary>
        /// Ends an asynchronous cancel measurement.
        /// </summary>
        /// <param name="asyncResult">The asynchronous result.</param>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        public virtual void EndCancelMeasure(IAsyncResult asyncResult)
        {
            // This must be given the result returned by BeginCancelMeasure, not the one from
            // BeginMeasure.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the information whether a parameter is supported by the specific IMKT or IAct implementation
        /// that is instantiated.
        /// For some implementations, there might be variations of instruments that cannot be detected safely
        /// within the driver. In that case, it might be required to call GetUserData.
        /// </summary>
        /// <param name="measurementParameterType">The IMKT or IAct parameter.</param>
        /// <returns>True if the parameter is supported; otherwise false.</returns>
        /// <exception cref="BrimetoInstrumentNotAvailableException">
        /// Thrown when the instrument is not available.
        /// </exception>
        public virtual bool IsSupported(MeasurementParameterType measurementParameterType)
        {
            // Support is decided only by membership in the list returned by the derived class. An
            // implementation should keep this list consistent with what CreateMeasurementParameter
            // accepts.
            return this.ListSupportedMeasurementParameterTypes().Contains(measurementParameterType);
        }

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        public Brasatec.InterfaceType InterfaceType
        {
            // The value is fixed, so every derived class reports itself as the MeasurePoints
            // interface.
            get { return InterfaceTypeTotalStation.MeasurePoints; }
        }

        /// <summary>
        /// The field initializer runs before any constructor body, so the state is Idle even while
        /// a derived constructor is still running.
        /// </summary>
        private MeasurementState measurementState = MeasurementState.Idle;
    }
}
