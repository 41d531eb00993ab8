/*
 * Sends each string in a list to an Azure Event Hub as its own event, logging each message with
 * the user name and turning any exception into a false return.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.ServiceBus.Messaging;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    using Context = App;

    public static class EventHub
    {
        /// <summary>
        /// An empty list still creates the client and returns true with nothing sent; a null
        /// encoding falls back to UTF-8.
        /// </summary>
        public static bool SendData(string eventHubName, string connectionStr, List<string> sendData, Encoding enc = null, string userName = "")
        {
            EventHubClient client = null;

            if (enc == null) enc = Encoding.UTF8;

            try
            {
                client = EventHubClient.CreateFromConnectionString(connectionStr, eventHubName);

                // Events go one at a time in list order, so a failure midway leaves the earlier
                // events sent, skips the rest and returns false.
                foreach (string s in sendData)
                {
                    Context.AddLog(Current.Method, "eventHubName=" + eventHubName + " message=" + s + " userName=" + userName, false);
                    client.Send(new EventData(enc.GetBytes(s)));
                }

                return true;

            }
            catch (Exception e)
            {
                Context.SetErr(e);
                return false;
            }
            finally
            {
                // Runs on both paths; client is still null here when creating it from the
                // connection string threw.
                if (client != null && client.IsClosed.Not()) client.Close();
            }
        }
    }
}
