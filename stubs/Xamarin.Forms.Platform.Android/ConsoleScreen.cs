// Stands in for the phone's screen and touch: prints the page on top (Shell tab, pushed or modal
// page) with every interactive element numbered, and runs one command per line
// (tap N, type N text, pick N index, check N, back, tab N, answer text, quit).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public sealed class ConsoleScreen
    {
        const int PollMilliseconds = 50;
        const int SettleMilliseconds = 300;
        const int MaxWaitMilliseconds = 5000;

        public const string Help = "commands: tap N | type N text | pick N index | check N | back | tab N | answer text | quit";

        static readonly MethodInfo CellOnTapped = typeof(Cell).GetMethod("OnTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        static readonly BindablePropertyKey IsFocusedKey = (BindablePropertyKey)typeof(VisualElement)
            .GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);

        readonly object gate = new object();
        readonly ConditionalWeakTable<object, Dictionary<object, View>> itemViews = new ConditionalWeakTable<object, Dictionary<object, View>>();
        List<Target> targets = new List<Target>();
        Page shownPage;
        bool rendered;
        bool started;

        internal ConsoleScreen(Application application)
        {
            Application = application;
            Current = this;
            // Dialogs of an application shown before are gone with it.
            lock (ConsolePlatform.Dialogs)
                ConsolePlatform.Dialogs.Clear();
        }

        /// <summary>The screen of the application loaded last.</summary>
        public static ConsoleScreen Current { get; private set; }

        public Application Application { get; }

        /// <summary>Called on the UI thread for each view shown (the platform creates renderers here).</summary>
        internal Action<View> ViewShown { get; set; }

        static UiThread Ui => ConsolePlatform.Ui;

        /// <summary>Waits until the app goes quiet and returns the page on top as text.</summary>
        public string Render()
        {
            lock (gate)
                return Settle(null);
        }

        /// <summary>Runs one command, waits until the app goes quiet and returns the new page text.</summary>
        public string Execute(string command)
        {
            lock (gate)
            {
                // Numbers refer to the last screen returned; before any, to the screen as it is now.
                if (!rendered)
                    Settle(null);
                string message;
                try
                {
                    if (!Ui.TryInvoke(() => Run((command ?? "").Trim()), MaxWaitMilliseconds, out message))
                        message = "(the app is still busy with that)";
                }
                catch (Exception e)
                {
                    message = "! error: " + e.GetType().Name + ": " + e.Message;
                }
                var text = Settle(null);
                return string.IsNullOrEmpty(message) ? text : message + Environment.NewLine + text;
            }
        }

        /// <summary>Like Render, but keeps waiting (up to the timeout) until the page text contains the given text.</summary>
        public string WaitFor(string expected, int timeoutMilliseconds = 10000)
        {
            lock (gate)
                return Settle(expected, timeoutMilliseconds);
        }

        /// <summary>The command loop: prints the screen, then one command per input line until quit or end of input.</summary>
        public void Run(TextReader input, TextWriter output)
        {
            output.WriteLine(Render());
            output.WriteLine(Help);
            output.Write("> ");
            output.Flush();
            string line;
            while ((line = input.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    break;
                output.WriteLine(Execute(line));
                output.Write("> ");
                output.Flush();
            }
            output.WriteLine();
        }

        string Settle(string expected, int maxMilliseconds = MaxWaitMilliseconds)
        {
            var clock = Stopwatch.StartNew();
            string last = null;
            List<Target> lastTargets = null;
            var stableSince = TimeSpan.Zero;
            while (true)
            {
                Thread.Sleep(PollMilliseconds);
                var busy = Ui.Pending > 0 || HttpActivity.InFlight > 0 || ThreadPool.PendingWorkItemCount > 0;
                var left = (int)Math.Max(1, maxMilliseconds - clock.ElapsedMilliseconds);
                if (Ui.TryInvoke(Compose, left, out var drawn) && drawn.Item1 != null)
                {
                    var (text, found) = drawn;
                    if (expected != null && text.Contains(expected))
                    {
                        last = text;
                        lastTargets = found;
                        break;
                    }
                    if (busy || text != last)
                    {
                        last = text;
                        lastTargets = found;
                        stableSince = clock.Elapsed;
                    }
                    else if (expected == null && (clock.Elapsed - stableSince).TotalMilliseconds >= SettleMilliseconds)
                        break;
                }
                if (clock.ElapsedMilliseconds > maxMilliseconds)
                    break;
            }
            if (last == null)
                last = "(the app is not responding)" + Environment.NewLine;
            targets = lastTargets ?? targets;
            rendered = true;
            var sb = new StringBuilder(last);
            while (ConsolePlatform.Notes.TryDequeue(out var note))
                sb.AppendLine(note);
            return sb.ToString();
        }

        // ---- what is on top ----

        Page TopPage()
        {
            var main = Application.MainPage;
            if (main == null)
                return null;
            var modal = main.Navigation.ModalStack;
            return Inner(modal.Count > 0 ? modal[modal.Count - 1] : main);
        }

        static Page Inner(Page page)
        {
            switch (page)
            {
                case Shell shell:
                    var section = shell.CurrentItem?.CurrentItem;
                    if (section == null)
                        return shell;
                    var stack = section.Stack;
                    if (stack.Count > 1)
                        return Inner(stack[stack.Count - 1]);
                    var content = section.CurrentItem;
                    return content == null ? shell : Inner(((IShellContentController)content).GetOrCreateContent());
                case NavigationPage navigation:
                    return navigation.CurrentPage == null ? navigation : Inner(navigation.CurrentPage);
                case TabbedPage tabbed:
                    return tabbed.CurrentPage == null ? tabbed : Inner(tabbed.CurrentPage);
                case FlyoutPage flyout:
                    return flyout.Detail == null ? flyout : Inner(flyout.Detail);
                default:
                    return page;
            }
        }

        readonly HashSet<Page> enabledPages = new HashSet<Page>();

        bool OnScreen(Page page)
        {
            var main = Application.MainPage;
            for (Element e = page; e != null; e = e.Parent)
                if (e == main || e is Page p && main != null && main.Navigation.ModalStack.Contains(p))
                    return true;
            return false;
        }

        // Runs on the UI thread: brings the page on top to the screen and writes it out.
        (string, List<Target>) Compose()
        {
            try
            {
                // The app starts when its screen is first drawn, after the activity's OnCreate returned.
                if (!started)
                {
                    started = true;
                    Application.SendStart();
                }
                var page = TopPage();
                if (page == null)
                    return ("(no page)" + Environment.NewLine, new List<Target>());
                var shown = new List<Page>();
                for (Element e = page; e != null; e = e.Parent)
                    if (e is Page p)
                    {
                        shown.Add(p);
                        if (!p.IsPlatformEnabled)
                        {
                            p.IsPlatformEnabled = true;
                            enabledPages.Add(p);
                        }
                    }
                // As Android disposes the renderer of a page that left its navigation stack, such a page
                // is no longer on the platform (its alerts stay pending, as on the phone).
                foreach (var gone in enabledPages.Where(p => !shown.Contains(p) && !OnScreen(p)).ToList())
                {
                    gone.IsPlatformEnabled = false;
                    enabledPages.Remove(gone);
                }
                if (page != shownPage)
                {
                    var old = shownPage;
                    shownPage = page;
                    ((IPageController)old)?.SendDisappearing();
                    ((IPageController)page).SendAppearing();
                }
                var w = new Writer(this);
                w.WritePage(page, Application.MainPage);
                w.WriteDialog();
                return (w.Text, w.Targets);
            }
            catch (InvalidOperationException)
            {
                // A list changed under us (the app fills lists from the thread pool): try again.
                return (null, null);
            }
            catch (Exception e)
            {
                return ("! error drawing the page: " + e.GetType().Name + ": " + (e.InnerException ?? e).Message + Environment.NewLine, new List<Target>());
            }
        }

        // ---- commands ----

        string Run(string command)
        {
            if (command.Length == 0)
                return null;
            var parts = command.Split(new[] { ' ' }, 3);
            var verb = parts[0].ToLowerInvariant();
            var rest = command.Length > verb.Length ? command.Substring(verb.Length).Trim() : "";
            object dialog;
            lock (ConsolePlatform.Dialogs)
                dialog = ConsolePlatform.Dialogs.FirstOrDefault();
            if (verb == "answer")
                return dialog == null ? "no dialog is open" : Answer(dialog, rest, false);
            if (dialog != null)
                return verb == "back" ? Answer(dialog, null, true) : "a dialog is open: answer it first (answer text), or back to dismiss it";
            switch (verb)
            {
                case "back":
                    return Back();
                case "tab":
                    return Tab(rest);
                case "tap":
                case "check":
                case "type":
                case "pick":
                    if (parts.Length < 2 || !int.TryParse(parts[1], out var n) || n < 1 || n > targets.Count)
                        return $"no element {(parts.Length < 2 ? "" : parts[1])}: give a number from the screen";
                    var target = targets[n - 1];
                    var argument = parts.Length > 2 ? parts[2] : "";
                    Action act = null;
                    if (verb == "tap")
                        act = target.Tap;
                    else if (verb == "check")
                        act = target.Check;
                    else if (verb == "type" && target.Type != null)
                        act = () => target.Type(argument);
                    else if (verb == "pick" && target.Pick != null)
                        act = () => target.Pick(argument);
                    if (act == null)
                        return $"element {n} ({target.What}) cannot be used with {verb}";
                    if (target.Element is VisualElement ve && !ve.IsEnabled || target.Element is MenuItem mi && !mi.IsEnabled)
                        return $"element {n} ({target.What}) is disabled";
                    act();
                    return null;
                case "quit":
                    return "quit ends the command loop (Run)";
                default:
                    return "unknown command; " + Help;
            }
        }

        static string Answer(object dialog, string text, bool dismiss)
        {
            lock (ConsolePlatform.Dialogs)
                ConsolePlatform.Dialogs.Remove(dialog);
            switch (dialog)
            {
                case AlertArguments alert:
                    // A phone's alert offers only its two buttons, but here any answer text that
                    // does not match Accept (ignoring case) gives false, the same result as Cancel
                    // or back.
                    alert.SetResult(!dismiss && alert.Accept != null && string.Equals(text, alert.Accept, StringComparison.OrdinalIgnoreCase));
                    break;
                case ActionSheetArguments sheet:
                    // Unlike a phone, which offers only the listed buttons, the answer text is
                    // passed on as the sheet's result even when it names no button.
                    sheet.SetResult(dismiss ? sheet.Cancel : text);
                    break;
                case PromptArguments prompt:
                    prompt.SetResult(dismiss || text == prompt.Cancel ? null : text);
                    break;
            }
            return null;
        }

        string Back()
        {
            var main = Application.MainPage;
            if (main == null)
                return null;
            var modal = main.Navigation.ModalStack;
            if (modal.Count > 0)
            {
                if (!modal[modal.Count - 1].SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
                return null;
            }
            // A phone treats an unhandled back press on the main page by closing the activity;
            // here the app keeps running and the command only returns this note.
            return main.SendBackButtonPressed() ? null : "(nothing to go back to: the phone would leave the app)";
        }

        string Tab(string which)
        {
            if (!(Application.MainPage is Shell shell) || shell.CurrentItem == null || shell.Navigation.ModalStack.Count > 0)
                return "no tabs on this screen";
            var sections = ((IShellItemController)shell.CurrentItem).GetItems();
            if (!int.TryParse(which, out var n) || n < 1 || n > sections.Count)
                return $"no tab {which}: give 1 to {sections.Count}";
            var section = sections[n - 1];
            if (((IShellItemController)shell.CurrentItem).ProposeSection(section))
                shell.CurrentItem.CurrentItem = section;
            return null;
        }

        static void SetFocused(VisualElement element, bool focused)
        {
            if (element.IsFocused != focused)
                ((IVisualElementController)element).SetValueFromRenderer(IsFocusedKey, focused);
        }

        // The view of one list item, made from the item template once and kept while the item is listed
        // (the nth repeat of an equal item gets its own view).
        View ItemView(object owner, DataTemplate template, object item, ItemPass pass, Element parent)
        {
            var views = itemViews.GetOrCreateValue(owner);
            var first = item ?? owner;
            pass.Seen.TryGetValue(first, out var repeat);
            pass.Seen[first] = repeat + 1;
            var key = (first, repeat);
            if (!views.TryGetValue(key, out var view))
            {
                if (template is DataTemplateSelector selector)
                    template = selector.SelectTemplate(item, parent);
                if (template == null)
                    view = new Label { Text = item?.ToString() };
                else
                {
                    var content = template.CreateContent();
                    view = content as View ?? (content as ViewCell)?.View;
                    if (view == null)
                        return null;
                }
                if (parent is ItemsView itemsView)
                    itemsView.AddLogicalChild(view);
                view.BindingContext = item;
                views[key] = view;
            }
            pass.Used.Add(view);
            return view;
        }

        sealed class ItemPass
        {
            public readonly Dictionary<object, int> Seen = new Dictionary<object, int>();
            public readonly HashSet<View> Used = new HashSet<View>();
        }

        // Item views whose items left the list are let go.
        void DropUnused(object owner, ItemPass pass)
        {
            if (!itemViews.TryGetValue(owner, out var views))
                return;
            foreach (var pair in views.Where(p => !pass.Used.Contains(p.Value)).ToList())
            {
                views.Remove(pair.Key);
                (owner as ItemsView)?.RemoveLogicalChild(pair.Value);
            }
        }

        // ---- the page as text ----

        sealed class Target
        {
            public object Element;
            public string What;
            public Action Tap;
            public Action Check;
            public Action<string> Type;
            public Action<string> Pick;
        }

        sealed class Writer
        {
            readonly ConsoleScreen screen;
            readonly StringBuilder sb = new StringBuilder();
            int depth;

            public Writer(ConsoleScreen screen) => this.screen = screen;

            public List<Target> Targets { get; } = new List<Target>();

            public string Text => sb.ToString();

            void Line(string text) => sb.Append(' ', depth * 2).AppendLine(text);

            string Add(Target target)
            {
                Targets.Add(target);
                return "[" + Targets.Count + "] ";
            }

            public void WritePage(Page page, Page main)
            {
                var back = main.Navigation.ModalStack.Count > 0 || page.Navigation.NavigationStack.Count > 1;
                var title = !string.IsNullOrEmpty(page.Title) ? page.Title : (page.Parent as ShellContent)?.Title;
                Line("== " + (string.IsNullOrEmpty(title) ? page.GetType().Name : title) + " ==" + (back ? "  (back)" : ""));
                if (main is Shell shell && main.Navigation.ModalStack.Count == 0 && shell.CurrentItem != null && Shell.GetTabBarIsVisible(page))
                {
                    var sections = ((IShellItemController)shell.CurrentItem).GetItems();
                    if (sections.Count > 1)
                        Line("tabs: " + string.Join(" | ", sections.Select((s, i) => (i + 1) + " " + s.Title + (s == shell.CurrentItem.CurrentItem ? "*" : ""))));
                }
                foreach (var item in page.ToolbarItems)
                    WriteMenuItem(item, "toolbar");
                if (main is Shell)
                    WriteSearchHandler(Shell.GetSearchHandler(page));
                if (page is ContentPage content)
                    Walk(content.Content);
                else
                    foreach (var child in ((IElementController)page).LogicalChildren)
                        Walk(child);
            }

            public void WriteDialog()
            {
                object dialog;
                int count;
                lock (ConsolePlatform.Dialogs)
                {
                    dialog = ConsolePlatform.Dialogs.FirstOrDefault();
                    count = ConsolePlatform.Dialogs.Count;
                }
                depth = 0;
                switch (dialog)
                {
                    case AlertArguments alert:
                        Line("-- alert: " + alert.Title + " --");
                        Line(alert.Message ?? "");
                        Line("buttons: " + string.Join(" | ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null)) + "   (answer <button>)");
                        break;
                    case ActionSheetArguments sheet:
                        Line("-- action sheet: " + sheet.Title + " --");
                        var buttons = (sheet.Buttons ?? Enumerable.Empty<string>()).ToList();
                        if (sheet.Destruction != null)
                            buttons.Add(sheet.Destruction);
                        if (sheet.Cancel != null)
                            buttons.Add(sheet.Cancel);
                        Line("buttons: " + string.Join(" | ", buttons) + "   (answer <button>)");
                        break;
                    case PromptArguments prompt:
                        Line("-- prompt: " + prompt.Title + " --");
                        Line(prompt.Message ?? "");
                        Line("buttons: " + prompt.Accept + " | " + prompt.Cancel + "   (answer <text>, or answer " + prompt.Cancel + ")");
                        break;
                }
                if (count > 1)
                    Line($"({count - 1} more dialog(s) waiting)");
            }

            void WriteMenuItem(MenuItem item, string kind)
            {
                var name = !string.IsNullOrEmpty(item.Text) ? item.Text : "(icon " + Describe(item.IconImageSource) + ")";
                Line(Add(new Target { Element = item, What = kind, Tap = () => ((IMenuItemController)item).Activate() }) + kind + ": " + name + (item.IsEnabled ? "" : " (disabled)"));
            }

            void WriteSearchHandler(SearchHandler handler)
            {
                if (handler == null || handler.SearchBoxVisibility == SearchBoxVisibility.Hidden)
                    return;
                var controller = (ISearchHandlerController)handler;
                Line(Add(new Target
                {
                    Element = handler,
                    What = "search",
                    Type = text =>
                    {
                        handler.Query = text;
                        controller.QueryConfirmed();
                    }
                }) + "search: \"" + handler.Query + "\"" + Hint(handler.Placeholder));
                var results = controller.ListProxy;
                if (!handler.ShowsResults || results == null)
                    return;
                var pass = new ItemPass();
                depth++;
                foreach (var item in results.ToList())
                {
                    var text = handler.ItemTemplate == null && handler.DisplayMemberName != null ? item?.GetType().GetProperty(handler.DisplayMemberName)?.GetValue(item)?.ToString() : null;
                    Line(Add(new Target { Element = handler, What = "search result", Tap = () => controller.ItemSelected(item) }) + "result:" + (text == null ? "" : " " + text));
                    if (handler.ItemTemplate != null)
                        WalkIndented(screen.ItemView(handler, handler.ItemTemplate, item, pass, null));
                }
                screen.DropUnused(handler, pass);
                depth--;
            }

            void WalkIndented(Element element)
            {
                depth++;
                Walk(element);
                depth--;
            }

            void Walk(Element element)
            {
                if (element == null || element is VisualElement visual && !visual.IsVisible)
                    return;
                if (element is View view)
                    screen.ViewShown?.Invoke(view);
                var tapped = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (tapped != null && tapped.Count > 0)
                {
                    var tapView = (View)element;
                    Line(Add(new Target { Element = element, What = "tap", Tap = () => tapped.ForEach(t => t.SendTapped(tapView)) }) + "tap:");
                    var mark = sb.Length;
                    depth++;
                    WriteElement(element);
                    depth--;
                    if (sb.Length == mark)
                    {
                        // Nothing to read inside (an empty image or box): name the view instead.
                        sb.Length -= Environment.NewLine.Length;
                        sb.AppendLine(" <" + element.GetType().Name + ">");
                    }
                }
                else
                    WriteElement(element);
            }

            void WriteElement(Element element)
            {
                switch (element)
                {
                    case Label label:
                        var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                        if (!string.IsNullOrEmpty(text))
                            Line("label: " + text);
                        foreach (var span in label.FormattedText?.Spans.ToList() ?? new List<Span>())
                        {
                            var spanTaps = span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                            if (spanTaps.Count > 0)
                                Line(Add(new Target { Element = span, What = "link", Tap = () => spanTaps.ForEach(t => t.SendTapped(label)) }) + "link: " + span.Text);
                        }
                        break;
                    case Button button:
                        Line(Add(new Target { Element = button, What = "button", Tap = () => ((IButtonController)button).SendClicked() }) + "button: " + button.Text + Disabled(button));
                        break;
                    case Entry entry:
                        Line(Add(new Target { Element = entry, What = "entry", Type = t => Enter(entry, t, () => ((IEntryController)entry).SendCompleted()) })
                            + "entry: \"" + (entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text) + "\"" + Hint(entry.Placeholder) + Disabled(entry));
                        break;
                    case Editor editor:
                        Line(Add(new Target { Element = editor, What = "editor", Type = t => Enter(editor, t, () => ((IEditorController)editor).SendCompleted()) })
                            + "editor: \"" + editor.Text + "\"" + Hint(editor.Placeholder) + Disabled(editor));
                        break;
                    case SearchBar search:
                        Line(Add(new Target
                        {
                            Element = search,
                            What = "search bar",
                            Type = t => Enter(search, t, () => ((ISearchBarController)search).OnSearchButtonPressed())
                        }) + "search: \"" + search.Text + "\"" + Hint(search.Placeholder));
                        break;
                    case Picker picker:
                        var options = picker.Items.Select((o, i) => i + "=" + o);
                        Line(Add(new Target { Element = picker, What = "picker", Pick = a => Pick(picker, a), Tap = null })
                            + "picker: " + (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "(none)")
                            + Hint(picker.Title) + "  options: " + string.Join(", ", options) + Disabled(picker));
                        break;
                    case DatePicker date:
                        // A phone's date picker can only yield a valid date; here the text goes
                        // through DateTime.Parse, so text it cannot parse throws, and Execute
                        // reports that as an error line.
                        Line(Add(new Target { Element = date, What = "date picker", Pick = a => date.Date = DateTime.Parse(a) }) + "date: " + date.Date.ToString("yyyy-MM-dd"));
                        break;
                    case Switch toggle:
                        Action flip = () => toggle.IsToggled = !toggle.IsToggled;
                        Line(Add(new Target { Element = toggle, What = "switch", Check = flip, Tap = flip }) + "switch: " + (toggle.IsToggled ? "on" : "off"));
                        break;
                    case CheckBox box:
                        Action flipBox = () => box.IsChecked = !box.IsChecked;
                        Line(Add(new Target { Element = box, What = "checkbox", Check = flipBox, Tap = flipBox }) + "checkbox: " + (box.IsChecked ? "[x]" : "[ ]"));
                        break;
                    case RadioButton radio:
                        Action choose = () => radio.IsChecked = true;
                        var number = Add(new Target { Element = radio, What = "radio button", Check = choose, Tap = choose });
                        if (radio.Content is View radioView)
                        {
                            Line(number + "radio: " + (radio.IsChecked ? "(o)" : "( )"));
                            WalkIndented(radioView);
                        }
                        else
                            Line((number + "radio: " + (radio.IsChecked ? "(o) " : "( ) ") + radio.Content).TrimEnd());
                        break;
                    case Image image:
                        if (image.Source != null)
                            Line("image: " + Describe(image.Source));
                        break;
                    case WebView web:
                        Line("web: " + DescribeWeb(web.Source));
                        break;
                    case ActivityIndicator busy:
                        if (busy.IsRunning)
                            Line("(busy)");
                        break;
                    case ListView list:
                        WriteListView(list);
                        break;
                    case TableView table:
                        WriteTableView(table);
                        break;
                    case ItemsView items:
                        WriteItemsView(items);
                        break;
                    case SwipeView swipe:
                        Walk(swipe.Content);
                        foreach (var items in new[] { swipe.LeftItems, swipe.RightItems, swipe.TopItems, swipe.BottomItems })
                            if (items != null)
                                foreach (var swipeItem in items.OfType<Element>())
                                {
                                    if (swipeItem is SwipeItem si && !si.IsVisible)
                                        continue;
                                    var name = (swipeItem as SwipeItem)?.Text ?? "item";
                                    Line(Add(new Target { Element = swipeItem, What = "swipe item", Tap = () => ((ISwipeItem)swipeItem).OnInvoked() }) + "swipe: " + name);
                                }
                        break;
                    case Layout<View> layout:
                        foreach (var child in layout.Children.ToList())
                            Walk(child);
                        break;
                    case ContentView contentView:
                        Walk(contentView.Content);
                        break;
                    case ScrollView scroll:
                        Walk(scroll.Content);
                        break;
                    case BoxView _:
                    case IndicatorView _:
                        break;
                    case View other:
                        var children = ((IElementController)other).LogicalChildren.ToList();
                        if (children.Count == 0)
                            Line("<" + other.GetType().Name + ">");
                        foreach (var child in children)
                            Walk(child);
                        break;
                }
            }

            void WriteItemsView(ItemsView view)
            {
                var selectable = view as SelectableItemsView;
                var mode = selectable?.SelectionMode ?? SelectionMode.None;
                if (view is StructuredItemsView structured)
                    WriteLoose(structured.Header, view);
                var items = view.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                if (items.Count == 0)
                    WriteLoose(view.EmptyView, view);
                var pass = new ItemPass();
                var kind = view is CarouselView ? "slide" : "item";
                for (var i = 0; i < items.Count; i++)
                {
                    var item = items[i];
                    string number = "";
                    if (mode != SelectionMode.None)
                        number = Add(new Target { Element = view, What = kind, Tap = () => Select(selectable, item) });
                    var selected = mode == SelectionMode.Single && Equals(selectable.SelectedItem, item)
                        || mode == SelectionMode.Multiple && selectable.SelectedItems.Contains(item);
                    Line(number + kind + " " + (i + 1) + ":" + (selected ? " (selected)" : ""));
                    WalkIndented(screen.ItemView(view, view.ItemTemplate, item, pass, view));
                }
                screen.DropUnused(view, pass);
                if (view is StructuredItemsView footer)
                    WriteLoose(footer.Footer, view);
            }

            void WriteLoose(object content, ItemsView owner = null)
            {
                // A header, footer or empty view of a list takes the list's binding context, as Android's adapter gives it.
                if (content is View loose && owner != null && loose.Parent == null)
                    owner.AddLogicalChild(loose);
                if (content is View view)
                    Walk(view);
                else if (content != null)
                    Line("label: " + content);
            }

            static void Select(SelectableItemsView view, object item)
            {
                if (view.SelectionMode == SelectionMode.Single)
                    view.SelectedItem = item;
                else if (view.SelectedItems.Contains(item))
                    view.SelectedItems.Remove(item);
                else
                    view.SelectedItems.Add(item);
            }

            void WriteListView(ListView list)
            {
                var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                for (var i = 0; i < cells.Count; i++)
                {
                    var cell = cells[i];
                    var index = i;
                    WriteCell(cell, () => ((IListViewController)list).NotifyRowTapped(index, cell), "row " + (i + 1));
                }
            }

            void WriteTableView(TableView table)
            {
                foreach (var section in table.Root)
                {
                    if (!string.IsNullOrEmpty(section.Title))
                        Line("section: " + section.Title);
                    foreach (var cell in section)
                        WriteCell(cell, () => CellOnTapped.Invoke(cell, null), "cell");
                }
            }

            void WriteCell(Cell cell, Action tap, string name)
            {
                if (!cell.IsEnabled)
                    tap = null;
                switch (cell)
                {
                    case SwitchCell switchCell:
                        Action flip = () => switchCell.On = !switchCell.On;
                        Line(Add(new Target { Element = cell, What = "switch", Tap = flip, Check = flip }) + "switch: " + switchCell.Text + " " + (switchCell.On ? "on" : "off"));
                        break;
                    case TextCell textCell:
                        Line(Add(new Target { Element = cell, What = name, Tap = tap }) + name + ": " + textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " - " + textCell.Detail));
                        break;
                    case ViewCell viewCell:
                        Line(Add(new Target { Element = cell, What = name, Tap = tap }) + name + ":");
                        WalkIndented(viewCell.View);
                        break;
                    default:
                        Line(Add(new Target { Element = cell, What = name, Tap = tap }) + name + ": <" + cell.GetType().Name + ">");
                        break;
                }
            }

            static void Enter(InputView field, string text, Action complete)
            {
                // Focus is only flagged on the element through IsFocused, with no keyboard; the
                // text is then set in one step rather than key by key, so Text changes once per
                // command.
                SetFocused(field, true);
                ((InputView)field).Text = text;
                complete();
                SetFocused(field, false);
            }

            static void Pick(Picker picker, string argument)
            {
                if (!int.TryParse(argument, out var index))
                    index = picker.Items.IndexOf(argument);
                if (index < 0 || index >= picker.Items.Count)
                    throw new ArgumentException($"no option {argument}: give an index from 0 to {picker.Items.Count - 1} or an option's text");
                picker.SelectedIndex = index;
            }

            static string Hint(string placeholder) => string.IsNullOrEmpty(placeholder) ? "" : " (" + placeholder + ")";

            static string Disabled(VisualElement element) => element.IsEnabled ? "" : " (disabled)";

            static string Describe(ImageSource source)
            {
                switch (source)
                {
                    case FileImageSource file: return file.File;
                    case UriImageSource uri: return uri.Uri?.ToString();
                    case FontImageSource font: return "glyph " + font.Glyph;
                    case null: return "";
                    default: return "(" + source.GetType().Name + ")";
                }
            }

            static string DescribeWeb(WebViewSource source)
            {
                switch (source)
                {
                    case UrlWebViewSource url: return url.Url;
                    case HtmlWebViewSource html:
                        var text = Regex.Replace(html.Html ?? "", "<(script|style)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                        text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]+>", " "));
                        return Regex.Replace(text, "\\s+", " ").Trim();
                    default: return "";
                }
            }
        }
    }
}
