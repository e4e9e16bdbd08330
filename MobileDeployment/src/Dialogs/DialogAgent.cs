/*
 * Shows messages as SimpleDialog popups, one at a time per DialogHost identifier. Enqueue adds
 * each message to that identifier's FIFO and starts ProcessQueueAsync only when no loop is already
 * draining it. The loop awaits each dialog's closing before showing the next one, and clears its
 * running mark once the queue is empty.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Model;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace MobileDeployment.Dialogs
{
    public class DialogAgent
    {
        /// <summary>
        /// One FIFO per identifier, created on first use and kept afterwards, even when emptied.
        /// </summary>
        private static readonly Dictionary<string, Queue<PendingMessage>> _pendingQueues = new Dictionary<string, Queue<PendingMessage>>();
        /// <summary>
        /// Identifiers whose drain loop is running; this stops two loops from opening dialogs on
        /// the same host at once.
        /// </summary>
        private static readonly HashSet<string> _showing = new HashSet<string>();

        private class PendingMessage { public string Msg; public bool IsError; }

        public static void ShowMessage(string msg, string Identifier) => Enqueue(msg, false, Identifier);
        public static void ShowErrorMessage(string msg, string Identifier) => Enqueue(msg, true, Identifier);

        private static void Enqueue(string msg, bool isError, string identifier)
        {
            if (!_pendingQueues.TryGetValue(identifier, out var queue))
            {
                queue = new Queue<PendingMessage>();
                _pendingQueues[identifier] = queue;
            }
            queue.Enqueue(new PendingMessage { Msg = msg, IsError = isError });

            // Not awaited: ProcessQueueAsync runs synchronously up to its first await, so the
            // identifier is already in _showing when Enqueue returns, and an immediate second call
            // only queues.
            if (!_showing.Contains(identifier))
                ProcessQueueAsync(identifier);
        }

        private static async Task ProcessQueueAsync(string identifier)
        {
            _showing.Add(identifier);
            try
            {
                while (_pendingQueues.TryGetValue(identifier, out var queue) && queue.Count > 0)
                {
                    var item = queue.Dequeue();
                    // Value 1 makes SimpleDialog show the warning image, and 0 shows the info
                    // image.
                    var viewModel = new ADCDialogModel { Message = item.Msg, Value = item.IsError ? 1 : 0 };
                    var dialog = new SimpleDialog(viewModel);

                    try
                    {
                        await DialogHost.Show(dialog, identifier);
                    }
                    catch (InvalidOperationException ex)
                    {
                        // DialogHost.Show throws InvalidOperationException, for example when no
                        // host with this identifier is found; the message is logged and dropped,
                        // and the loop continues.
                        Log.Warning(ex, "DialogAgent failed to show dialog for identifier {Identifier}", identifier);
                    }
                }
            }
            finally
            {
                // In finally so the mark is cleared even if the loop throws; a later Enqueue can
                // then start a new loop.
                _showing.Remove(identifier);
            }
        }
    }
}
