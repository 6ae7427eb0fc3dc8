// Stand-in for the maker's shared Common.Tools library: the contracts that the monetization code
// calls, and the base64 JSON serializer that the payment links carry.
using System;
using System.Text;
using Newtonsoft.Json;

namespace Common.Tools
{
    /// <summary>
    /// Runs actions where the host wants them run, such as on its UI thread.
    /// </summary>
    public interface IExecutor
    {
        void Execute(Action action);

        void Execute(Action<object> action, object parameter);
    }

    public enum ApplicationEnvironment
    {
        Production,
        Staging
    }

    public interface IEnvironmentProvider
    {
        ApplicationEnvironment GetEnvironment();
    }

    public static class ObjectToBase64EncodedJsonSerializator
    {
        /// <summary>
        /// Writes the object as JSON, then encodes the JSON's UTF-8 bytes as base64.
        /// </summary>
        public static string Serialize(object value)
            => Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));
    }

    /// <summary>
    /// Reports that a web payment was started for the given analytics session.
    /// </summary>
    public interface IWebPaymentAnalyticsSender
    {
        void Send(Guid sessionId);
    }

    /// <summary>
    /// Asks the licence server to move a key to the machine with the given hash.
    /// </summary>
    public interface IReactivateKeyApi
    {
        ReactivateResponse ReactivateKeyForMachine(string key, string machineHashHex);
    }

    public class ReactivateResponse
    {
        public bool IsSuccess { get; set; }

        public string Message { get; set; }

        public int DaysBeforeNextActivation { get; set; }
    }
}
