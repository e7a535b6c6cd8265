// Stand-in for the maker's UI kit (Solribex.Apresentacao.Avalonia): replaces the kit's DialogHost,
// a pop-up host laid over an area of a screen. While IsOpen it builds DialogContentTemplate into
// itself (logical and visual child, so bindings by element name and ancestor bindings from the
// content resolve); while closed it holds nothing and lets clicks through.
using System;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public class DialogHost : Control
{
    public static readonly StyledProperty<bool> IsOpenProperty =
        AvaloniaProperty.Register<DialogHost, bool>(nameof(IsOpen), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<IDataTemplate> DialogContentTemplateProperty =
        AvaloniaProperty.Register<DialogHost, IDataTemplate>(nameof(DialogContentTemplate));
    public static readonly StyledProperty<string> IdentifierProperty =
        AvaloniaProperty.Register<DialogHost, string>(nameof(Identifier));
    public static readonly StyledProperty<IBrush> BackgroundProperty =
        AvaloniaProperty.Register<DialogHost, IBrush>(nameof(Background));
    public static readonly DirectProperty<DialogHost, ICommand> CloseDialogCommandProperty =
        AvaloniaProperty.RegisterDirect<DialogHost, ICommand>(nameof(CloseDialogCommand), o => o.CloseDialogCommand);

    private Control _dialog;

    static DialogHost()
    {
        AffectsRender<DialogHost>(BackgroundProperty, IsOpenProperty);
    }

    public DialogHost()
    {
        OpenDialogCommand = new Command(() => SetCurrentValue(IsOpenProperty, true));
        CloseDialogCommand = new Command(() => SetCurrentValue(IsOpenProperty, false));
        IsHitTestVisible = false;
    }

    public bool IsOpen { get => GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
    public IDataTemplate DialogContentTemplate { get => GetValue(DialogContentTemplateProperty); set => SetValue(DialogContentTemplateProperty, value); }
    public string Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }
    /// <summary>Painted over the host's area while open.</summary>
    public IBrush Background { get => GetValue(BackgroundProperty); set => SetValue(BackgroundProperty, value); }
    /// <summary>Sets IsOpen to true.</summary>
    public ICommand OpenDialogCommand { get; }
    /// <summary>Sets IsOpen to false.</summary>
    public ICommand CloseDialogCommand { get; }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsOpenProperty || change.Property == DialogContentTemplateProperty)
        {
            RemoveDialog();
            if (IsOpen) BuildDialog();
            IsHitTestVisible = IsOpen;
        }
    }

    private void BuildDialog()
    {
        _dialog = DialogContentTemplate?.Build(DataContext);
        if (_dialog == null) return;
        LogicalChildren.Add(_dialog);
        VisualChildren.Add(_dialog);
        InvalidateMeasure();
    }

    private void RemoveDialog()
    {
        if (_dialog == null) return;
        VisualChildren.Remove(_dialog);
        LogicalChildren.Remove(_dialog);
        _dialog = null;
        InvalidateMeasure();
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        if (_dialog == null) return default;
        _dialog.Measure(availableSize);
        return _dialog.DesiredSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        _dialog?.Arrange(new Rect(finalSize));
        return finalSize;
    }

    public override void Render(DrawingContext context)
    {
        if (IsOpen && Background != null) context.FillRectangle(Background, new Rect(Bounds.Size));
    }

    private sealed class Command : ICommand
    {
        private readonly Action _run;
        public Command(Action run) => _run = run;
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => _run();
    }
}
