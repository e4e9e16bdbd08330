// Stands in for MaterialDesignThemes: a host that shows a dialog over its own content.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MaterialDesignThemes.Wpf
{
    public class DialogHost : ContentControl
    {
        private static readonly List<WeakReference<DialogHost>> LoadedHosts = new List<WeakReference<DialogHost>>();

        /// <summary>Closes the dialog; its CommandParameter becomes the result of Show.</summary>
        public static readonly RoutedCommand CloseDialogCommand = new RoutedCommand(nameof(CloseDialogCommand), typeof(DialogHost));

        public static readonly DependencyProperty IdentifierProperty = DependencyProperty.Register(
            nameof(Identifier), typeof(object), typeof(DialogHost), new PropertyMetadata(null));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(DialogHost),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, IsOpenChanged));

        public static readonly DependencyProperty DialogContentProperty = DependencyProperty.Register(
            nameof(DialogContent), typeof(object), typeof(DialogHost), new PropertyMetadata(null));

        private TaskCompletionSource<object> _pending;
        private DialogClosingEventHandler _closingHandler;
        private DialogSession _session;

        static DialogHost()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DialogHost), new FrameworkPropertyMetadata(typeof(DialogHost)));
        }

        public DialogHost()
        {
            CommandBindings.Add(new CommandBinding(CloseDialogCommand,
                (s, e) => { Close(e.Parameter); e.Handled = true; },
                (s, e) => { e.CanExecute = IsOpen; e.Handled = true; }));
            Loaded += (s, e) => Register(this);
            Unloaded += (s, e) => Unregister(this);
        }

        public object Identifier
        {
            get => GetValue(IdentifierProperty);
            set => SetValue(IdentifierProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>What is shown over the host's own content while it is open.</summary>
        public object DialogContent
        {
            get => GetValue(DialogContentProperty);
            set => SetValue(DialogContentProperty, value);
        }

        public static Task<object> Show(object content, object dialogIdentifier)
        {
            return Show(content, dialogIdentifier, null);
        }

        public static Task<object> Show(object content, object dialogIdentifier, DialogClosingEventHandler closingEventHandler)
        {
            if (content == null)
                throw new ArgumentNullException(nameof(content));
            DialogHost host = FindHost(dialogIdentifier);
            return host.ShowInternal(content, closingEventHandler);
        }

        /// <summary>
        /// Calls from a thread other than the hosts' dispatcher are not refused here, unlike
        /// MaterialDesignThemes, which verifies dispatcher access before it picks a host.
        /// </summary>
        private static DialogHost FindHost(object dialogIdentifier)
        {
            List<DialogHost> hosts;
            lock (LoadedHosts)
            {
                LoadedHosts.RemoveAll(w => !w.TryGetTarget(out _));
                // A null dialogIdentifier here matches only hosts whose own Identifier is also
                // null. MaterialDesignThemes instead lets a null identifier match every loaded
                // host, so Show(content, null) works there with a single host whatever its
                // Identifier.
                hosts = LoadedHosts.Select(w => w.TryGetTarget(out DialogHost h) ? h : null)
                                   .Where(h => h != null && Equals(h.Identifier, dialogIdentifier))
                                   .ToList();
            }
            if (hosts.Count == 0)
                throw new InvalidOperationException($"No loaded DialogHost has the Identifier '{dialogIdentifier}'.");
            if (hosts.Count > 1)
                throw new InvalidOperationException($"More than one loaded DialogHost has the Identifier '{dialogIdentifier}'.");
            return hosts[0];
        }

        private Task<object> ShowInternal(object content, DialogClosingEventHandler closingEventHandler)
        {
            if (IsOpen)
                throw new InvalidOperationException("The DialogHost is already open.");
            _pending = new TaskCompletionSource<object>();
            _closingHandler = closingEventHandler;
            _session = new DialogSession(content);
            DialogContent = content;
            IsOpen = true;
            return _pending.Task;
        }

        /// <summary>Asks the closing handler, then closes and completes Show with the parameter.</summary>
        internal void Close(object parameter)
        {
            if (!IsOpen)
                return;
            if (_closingHandler != null)
            {
                var args = new DialogClosingEventArgs(_session ?? new DialogSession(DialogContent), parameter);
                _closingHandler(this, args);
                if (args.IsCancelled)
                    return;
            }
            Finish(parameter);
        }

        private void Finish(object parameter)
        {
            TaskCompletionSource<object> pending = _pending;
            _pending = null;
            _closingHandler = null;
            _session = null;
            if (IsOpen)
                IsOpen = false;
            DialogContent = null;
            pending?.TrySetResult(parameter);
        }

        private static void IsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var host = (DialogHost)d;
            if (!(bool)e.NewValue && host._pending != null)
                host.Finish(null);
            CommandManager.InvalidateRequerySuggested();
        }

        private static void Register(DialogHost host)
        {
            lock (LoadedHosts)
            {
                if (!LoadedHosts.Any(w => w.TryGetTarget(out DialogHost h) && ReferenceEquals(h, host)))
                    LoadedHosts.Add(new WeakReference<DialogHost>(host));
            }
        }

        private static void Unregister(DialogHost host)
        {
            lock (LoadedHosts)
                LoadedHosts.RemoveAll(w => !w.TryGetTarget(out DialogHost h) || ReferenceEquals(h, host));
        }
    }
}
