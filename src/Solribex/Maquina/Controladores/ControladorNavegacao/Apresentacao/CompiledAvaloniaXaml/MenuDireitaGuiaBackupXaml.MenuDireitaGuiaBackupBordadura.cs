/*
 * Builds the element tree for a fixed-size dialog panel in one static pass and returns its root
 * grid, named PopupBufferBordadura. The panel stacks a title, a three-part instruction sentence,
 * an image, a dashed-arrow indicator around an "Implemento" label, three grouped choice buttons
 * bound to BufferSelecionado, and Cancelar/Criar action buttons. Every element goes through the
 * same steps: create it, record its markup source position, BeginInit, attach it to its parent,
 * optionally push it on the context's parent stack, set its properties, pop, then EndInit. All
 * Register and ProvideValue calls share one context object, so its pushes and pops must stay
 * balanced and in nesting order.
 */
namespace CompiledAvaloniaXaml
{
  public partial class MenuDireitaGuiaBackupXaml
  {
    private partial class MenuDireitaGuiaBackupBuilder
    {
      /// <summary>
      /// Returns a new root Grid typed as object, so the caller must cast it. Nothing is cached:
      /// each call creates fresh controls, brushes, bindings and a fresh context from the given
      /// service provider. No element is reused across calls. The whole tree is assembled before
      /// the method returns, so callers only ever see a finished tree whose EndInit calls have all
      /// run.
      /// </summary>
      public static object BuildPopupBufferBordadura(global::System.IServiceProvider serviceProvider)
      {
        // This single context carries the parent stack, the name scope and the current target
        // property. Every markup extension evaluated below reads these through this object, so all
        // of the method's push, pop, register and ProvideTargetProperty steps act on this one
        // instance.
        XamlIlContext.Context<global::Avalonia.Styling.Styles> context = CreateContext(serviceProvider);
        global::Avalonia.Controls.Grid root = new global::Avalonia.Controls.Grid();
        // Attaches diagnostic position data pointing back into the markup source named by
        // SourcePath. Each element and brush below gets the same treatment. These calls affect
        // only diagnostics and tooling, not layout or behaviour.
        global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(root, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(201, 14, SourcePath));
        // The root is exposed as the intermediate root before any child exists, so markup
        // extensions evaluated deeper in the build can reach the root that is still under
        // construction.
        context.IntermediateRoot = root;
        // Starts the root's batched initialisation. It is matched by the EndInit just before the
        // return, and that call comes only after every descendant has finished its own EndInit.
        root.BeginInit();
        // Opens the parent stack with the root. Each later PushParent has a PopParent at the same
        // nesting depth. Skipping or reordering one would leave the wrong ancestors visible to
        // resource lookups performed later.
        context.PushParent(root);
        {
          // The Name property and the name-scope key use the same string. Keep the two identical
          // so lookups by name and the control's own Name agree.
          root.Name = "PopupBufferBordadura";
          // Registers the root in the context's name scope so other code can find it by this key.
          // A second registration under the same key in this scope would collide.
          context.AvaloniaNameScope.Register("PopupBufferBordadura", root);
          // The border is the visible card. Its rounded background, fixed size and single child
          // hold everything else on screen.
          global::Avalonia.Controls.Border border = new global::Avalonia.Controls.Border();
          global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(border, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(202, 18, SourcePath));
          border.BeginInit();
          // The child is attached to its parent right after BeginInit and before its properties
          // are set. It therefore sits in the tree while configured, but its changes stay batched
          // until EndInit.
          root.Children.Add(border);
          // The border is pushed so that extensions evaluated inside its subtree see it among
          // their ancestors.
          context.PushParent(border);
          {
            // This packed colour value is reused as the normal background of the three choice
            // buttons, so unchecked buttons share the card's fill.
            border.Background = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768u);
            global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(border.Background, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(203, 21, SourcePath));
            // The border has fixed dimensions rather than sizing to its content. Content taller
            // than 600 or wider than the space inside the margins is not grown into.
            border.CornerRadius = new global::Avalonia.CornerRadius(12d, 12d, 12d, 12d);
            border.Height = 600d;
            border.Width = 860d;
            // This vertical stack places the sections top to bottom in the order of its
            // Children.Add calls: title, sentence, image, indicator, choice buttons, actions.
            // Reordering the adds reorders the screen.
            global::Avalonia.Controls.StackPanel content = new global::Avalonia.Controls.StackPanel();
            global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(content, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(207, 22, SourcePath));
            content.BeginInit();
            border.Child = content;
            context.PushParent(content);
            {
              // Side margins of 71 each leave 860 − 142 = 718 units of width. The three-column
              // grids below divide this width.
              content.Margin = new global::Avalonia.Thickness(71d, 0d, 71d, 0d);
              // The title, like the instruction texts, is never pushed on the parent stack.
              // Nothing inside it evaluates a markup extension that would consult the context.
              global::Avalonia.Controls.TextBlock title = new global::Avalonia.Controls.TextBlock();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(title, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(208, 26, SourcePath));
              title.BeginInit();
              content.Children.Add(title);
              {
                title.FontSize = 36d;
                title.FontWeight = global::Avalonia.Media.FontWeight.SemiBold;
                title.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(title.Foreground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(211, 29, SourcePath));
                title.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                // Equal 24-unit margins above and below separate the title from the card edge and
                // from the sentence.
                title.Margin = new global::Avalonia.Thickness(0d, 24d, 0d, 24d);
                title.Text = "Iniciar Bordadura!";
              }
              title.EndInit();
              // A horizontal stack makes the three text blocks read as one sentence while letting
              // the middle part use its own brush.
              global::Avalonia.Controls.StackPanel instructionPanel = new global::Avalonia.Controls.StackPanel();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionPanel, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(216, 26, SourcePath));
              instructionPanel.BeginInit();
              content.Children.Add(instructionPanel);
              {
                // The sentence is centred as a whole. Its width is the sum of the three text
                // widths, because a stack panel adds no spacing between children.
                instructionPanel.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                instructionPanel.Margin = new global::Avalonia.Thickness(0d, 0d, 0d, 24d);
                instructionPanel.Orientation = global::Avalonia.Layout.Orientation.Horizontal;
                global::Avalonia.Controls.TextBlock instructionStart = new global::Avalonia.Controls.TextBlock();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionStart, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(220, 30, SourcePath));
                instructionStart.BeginInit();
                instructionPanel.Children.Add(instructionStart);
                {
                  instructionStart.FontSize = 24d;
                  instructionStart.FontWeight = global::Avalonia.Media.FontWeight.Light;
                  instructionStart.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionStart.Foreground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(223, 33, SourcePath));
                  // The trailing space is the only gap between this run and the next, since the
                  // horizontal stack inserts none. Removing it glues the words together.
                  instructionStart.Text = "Defina a ";
                }
                instructionStart.EndInit();
                global::Avalonia.Controls.TextBlock instructionLimit = new global::Avalonia.Controls.TextBlock();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionLimit, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(225, 30, SourcePath));
                instructionLimit.BeginInit();
                instructionPanel.Children.Add(instructionLimit);
                {
                  instructionLimit.FontSize = 24d;
                  instructionLimit.FontWeight = global::Avalonia.Media.FontWeight.Light;
                  // The middle run uses a different packed colour from its neighbours. The same
                  // value is used for the Implemento label and the Criar button background, which
                  // ties these three elements together visually.
                  instructionLimit.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionLimit.Foreground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(228, 33, SourcePath));
                  // This run also ends with a space that separates it from the last run.
                  instructionLimit.Text = "posição do limite ";
                }
                instructionLimit.EndInit();
                global::Avalonia.Controls.TextBlock instructionImplement = new global::Avalonia.Controls.TextBlock();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionImplement, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(230, 30, SourcePath));
                instructionImplement.BeginInit();
                instructionPanel.Children.Add(instructionImplement);
                {
                  instructionImplement.FontSize = 24d;
                  instructionImplement.FontWeight = global::Avalonia.Media.FontWeight.Light;
                  instructionImplement.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(instructionImplement.Foreground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(233, 33, SourcePath));
                  instructionImplement.Text = "em relação ao implemento";
                }
                instructionImplement.EndInit();
              }
              instructionPanel.EndInit();
              // The image is the only text-free section in the stack. Its source is loaded while
              // this method runs.
              global::Avalonia.Controls.Image tractorImage = new global::Avalonia.Controls.Image();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(tractorImage, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(237, 26, SourcePath));
              tractorImage.BeginInit();
              content.Children.Add(tractorImage);
              // The image is pushed before its source is converted, so the converter receives a
              // context whose parent stack includes the image.
              context.PushParent(tractorImage);
              {
                // The image gets a fixed 95 by 144 box. The bitmap is scaled into that box
                // according to the image's stretch setting, which is left at its default here.
                tractorImage.Height = 144d;
                // An explicit zero margin. Spacing around the image comes only from the
                // neighbours' margins, such as the indicator grid's 25-unit top margin.
                tractorImage.Margin = new global::Avalonia.Thickness(0d, 0d, 0d, 0d);
                // A type converter turns the path string into an image source. It is given the
                // live context so the path can be resolved against the markup's base location.
                global::Avalonia.Markup.Xaml.Converters.BitmapTypeConverter bitmapConverter = new global::Avalonia.Markup.Xaml.Converters.BitmapTypeConverter();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(bitmapConverter, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(240, 29, SourcePath));
                // The path is resolved and the bitmap loaded at this call, during the build. A
                // path that cannot be resolved makes the whole method fail here, not later at
                // render time.
                tractorImage.Source = (global::Avalonia.Media.IImage)bitmapConverter.ConvertFrom(context, global::System.Globalization.CultureInfo.InvariantCulture, "/../Assets/Trator.png");
                tractorImage.Width = 95d;
              }
              context.PopParent();
              tractorImage.EndInit();
              // The indicator row is not pushed on the parent stack. None of its shapes or its
              // label evaluates an extension that needs the context.
              global::Avalonia.Controls.Grid indicatorGrid = new global::Avalonia.Controls.Grid();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(indicatorGrid, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(243, 26, SourcePath));
              indicatorGrid.BeginInit();
              content.Children.Add(indicatorGrid);
              {
                // Three equal star columns split the 718 available units into about 239.33 each:
                // left arrow, label, right arrow.
                indicatorGrid.ColumnDefinitions = new global::Avalonia.Controls.ColumnDefinitions()
                {
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star)),
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star)),
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star))
                };
                // A 25-unit top margin spaces the indicator below the image. The choice-button
                // grid repeats the same value.
                indicatorGrid.Margin = new global::Avalonia.Thickness(0d, 25d, 0d, 0d);
                // A small grid overlays the left line and its head in the same cell so both share
                // one vertical centre.
                global::Avalonia.Controls.Grid leftArrow = new global::Avalonia.Controls.Grid();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftArrow, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(244, 30, SourcePath));
                leftArrow.BeginInit();
                indicatorGrid.Children.Add(leftArrow);
                {
                  // The left arrow occupies the first of the three columns.
                  global::Avalonia.Controls.Grid.SetColumn(leftArrow, 0);
                  // The dashed line of the left arrow.
                  global::Avalonia.Controls.Shapes.Line leftLine = new global::Avalonia.Controls.Shapes.Line();
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftLine, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(245, 34, SourcePath));
                  leftLine.BeginInit();
                  leftArrow.Children.Add(leftLine);
                  {
                    // The line runs 224 units rightward from its origin. Within a column of about
                    // 239.33 units, about 15 units stay free next to the centred label.
                    leftLine.EndPoint = new global::Avalonia.Point(224d, 0d);
                    // leftArrow declares no column definitions, so column 0 is its single implicit
                    // column. This assignment does not move the line.
                    global::Avalonia.Controls.Grid.SetColumn(leftLine, 0);
                    // Left alignment pins the line's start to the outer edge of the column,
                    // matching the content edge.
                    leftLine.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                    leftLine.StartPoint = new global::Avalonia.Point(0d, 0d);
                    leftLine.Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftLine.Stroke, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(250, 37, SourcePath));
                    // Two equal entries make dashes and gaps of the same length. Both lines use
                    // the same pattern.
                    leftLine.StrokeDashArray = new global::Avalonia.Collections.AvaloniaList<double>(2)
                    {
                      4d,
                      4d
                    };
                    leftLine.StrokeThickness = 3d;
                    // Vertical centring puts the line on the row's midline. The head below also
                    // centres, so both meet on that midline.
                    leftLine.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  }
                  leftLine.EndInit();
                  // The head is a filled triangle. Its points span 16 units horizontally and run
                  // from y = −8 to y = 8 around the line's axis.
                  global::Avalonia.Controls.Shapes.Polygon leftHead = new global::Avalonia.Controls.Shapes.Polygon();
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftHead, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(255, 34, SourcePath));
                  leftHead.BeginInit();
                  leftArrow.Children.Add(leftHead);
                  {
                    leftHead.Fill = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftHead.Fill, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(256, 37, SourcePath));
                    global::Avalonia.Controls.Grid.SetColumn(leftHead, 0);
                    // The head shares the line's left alignment. It sits at the outer end of the
                    // line, with its base on the column edge.
                    leftHead.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                    // This top margin exists only on the heads, not on the lines. Any change to
                    // the triangle's vertical extent should be checked against it so head and line
                    // stay aligned.
                    leftHead.Margin = new global::Avalonia.Thickness(0d, 8d, 0d, 0d);
                    leftHead.Points = new global::System.Collections.Generic.List<global::Avalonia.Point>(3)
                    {
                      // The base runs from (0, 8) to (0, −8) and the tip is at (16, 0). The
                      // triangle therefore points rightward from the column's left edge.
                      new global::Avalonia.Point(0d, 8d),
                      new global::Avalonia.Point(16d, 0d),
                      new global::Avalonia.Point(0d, -8d)
                    };
                    leftHead.Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftHead.Stroke, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(261, 37, SourcePath));
                    // Zero stroke thickness means only the fill draws the head. The stroke brush
                    // set just above adds no visible outline.
                    leftHead.StrokeThickness = 0d;
                    leftHead.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  }
                  leftHead.EndInit();
                }
                leftArrow.EndInit();
                // The label sits between the two arrows and is the only text in the indicator row.
                global::Avalonia.Controls.TextBlock implementLabel = new global::Avalonia.Controls.TextBlock();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(implementLabel, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(266, 30, SourcePath));
                implementLabel.BeginInit();
                indicatorGrid.Children.Add(implementLabel);
                {
                  implementLabel.FontSize = 24d;
                  implementLabel.FontWeight = global::Avalonia.Media.FontWeight.Light;
                  implementLabel.Foreground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(implementLabel.Foreground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(269, 33, SourcePath));
                  // The label occupies the middle of the three equal columns.
                  global::Avalonia.Controls.Grid.SetColumn(implementLabel, 1);
                  // Centring in its column puts the label in line with the centre choice button
                  // below, which is also centred in column 1.
                  implementLabel.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  implementLabel.Text = "Implemento";
                }
                implementLabel.EndInit();
                // The right arrow mirrors the left one. Each coordinate and alignment is negated
                // or flipped, so an edit on one side needs the matching edit on the other.
                global::Avalonia.Controls.Grid rightArrow = new global::Avalonia.Controls.Grid();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightArrow, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(274, 30, SourcePath));
                rightArrow.BeginInit();
                indicatorGrid.Children.Add(rightArrow);
                {
                  // The right arrow occupies the last of the three columns.
                  global::Avalonia.Controls.Grid.SetColumn(rightArrow, 2);
                  global::Avalonia.Controls.Shapes.Line rightLine = new global::Avalonia.Controls.Shapes.Line();
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightLine, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(275, 34, SourcePath));
                  rightLine.BeginInit();
                  rightArrow.Children.Add(rightLine);
                  {
                    // A negative end point makes the line run 224 units leftward from its origin,
                    // the mirror image of the left line's 224.
                    rightLine.EndPoint = new global::Avalonia.Point(-224d, 0d);
                    global::Avalonia.Controls.Grid.SetColumn(rightLine, 0);
                    // Right alignment pins this line to the outer right edge of its column,
                    // matching the right content edge.
                    rightLine.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                    rightLine.StartPoint = new global::Avalonia.Point(0d, 0d);
                    rightLine.Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightLine.Stroke, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(280, 37, SourcePath));
                    // The dash pattern matches the left line so both arrows look identical apart
                    // from direction.
                    rightLine.StrokeDashArray = new global::Avalonia.Collections.AvaloniaList<double>(2)
                    {
                      4d,
                      4d
                    };
                    rightLine.StrokeThickness = 3d;
                    rightLine.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  }
                  rightLine.EndInit();
                  global::Avalonia.Controls.Shapes.Polygon rightHead = new global::Avalonia.Controls.Shapes.Polygon();
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightHead, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(285, 34, SourcePath));
                  rightHead.BeginInit();
                  rightArrow.Children.Add(rightHead);
                  {
                    rightHead.Fill = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightHead.Fill, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(286, 37, SourcePath));
                    global::Avalonia.Controls.Grid.SetColumn(rightHead, 0);
                    rightHead.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                    rightHead.Margin = new global::Avalonia.Thickness(0d, 8d, 0d, 0d);
                    // The tip at (−16, 0) with the base on x = 0 makes this triangle point
                    // leftward, mirroring the left head.
                    rightHead.Points = new global::System.Collections.Generic.List<global::Avalonia.Point>(3)
                    {
                      new global::Avalonia.Point(0d, 8d),
                      new global::Avalonia.Point(-16d, 0d),
                      new global::Avalonia.Point(0d, -8d)
                    };
                    rightHead.Stroke = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295u);
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightHead.Stroke, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(291, 37, SourcePath));
                    // As on the left head, only the fill draws the triangle.
                    rightHead.StrokeThickness = 0d;
                    rightHead.VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  }
                  rightHead.EndInit();
                }
                rightArrow.EndInit();
              }
              indicatorGrid.EndInit();
              // The choice buttons sit in a three-column grid that matches the indicator grid, so
              // each button lines up under the corresponding indicator column.
              global::Avalonia.Controls.Grid bufferButtons = new global::Avalonia.Controls.Grid();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(bufferButtons, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(297, 26, SourcePath));
              bufferButtons.BeginInit();
              content.Children.Add(bufferButtons);
              // This grid is pushed because the bindings inside it look up a static resource
              // through the parent stack. The grid must be visible to that lookup.
              context.PushParent(bufferButtons);
              {
                // Three equal star columns of about 239.33 units each. With 200-wide buttons
                // aligned left, centre and right, the buttons span 0–200, 259–459 and 518–718,
                // leaving equal 59-unit gaps between them and flush outer edges.
                bufferButtons.ColumnDefinitions = new global::Avalonia.Controls.ColumnDefinitions()
                {
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star)),
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star)),
                  new global::Avalonia.Controls.ColumnDefinition(new global::Avalonia.Controls.GridLength(1d, global::Avalonia.Controls.GridUnitType.Star))
                };
                // The same 25-unit top margin as the indicator row.
                bufferButtons.Margin = new global::Avalonia.Thickness(0d, 25d, 0d, 0d);
                // The left choice button. All three choice buttons share every setting except
                // column, horizontal alignment, converter parameter, text and name.
                global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton leftButton = new global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(298, 30, SourcePath));
                leftButton.BeginInit();
                bufferButtons.Children.Add(leftButton);
                context.PushParent(leftButton);
                {
                  // A corner radius of 35 on a 70-high button is exactly half the height, giving
                  // fully rounded ends. VCornerRadius repeats the value for the button's own
                  // styling.
                  leftButton.CornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  global::Avalonia.Controls.Grid.SetColumn(leftButton, 0);
                  // All three choice buttons share this group name. What the grouping does is
                  // defined by GroupButton.
                  leftButton.GroupName = "BordaduraBuffer";
                  leftButton.Height = 70d;
                  leftButton.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Left;
                  // A reflection binding finds BufferSelecionado by name at run time. Renaming
                  // that property elsewhere is not caught by this build; the binding simply stays
                  // without a value.
                  global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension leftBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado");
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftBinding, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(304, 33, SourcePath));
                  // The binding extension is pushed while its converter resource is looked up,
                  // then popped at once. The resource search therefore starts from the binding and
                  // proceeds up through the open ancestors.
                  context.PushParent(leftBinding);
                  {
                    // The source is the nearest ancestor of type MenuDireitaGuiaBackup. Until the
                    // built grid sits beneath such an element, this binding has no source and
                    // yields no value.
                    leftBinding.RelativeSource = new global::Avalonia.Data.RelativeSource(global::Avalonia.Data.RelativeSourceMode.FindAncestor) { AncestorType = typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuiaBackup) };
                    // The converter is found by key once, here, while the tree is built. The found
                    // instance stays on the binding, and the lookup is not repeated later.
                    global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension leftConverter = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter");
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftConverter, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(304, 33, SourcePath));
                    // The found resource is cast to a value converter. A resource of another type
                    // makes this cast throw and aborts the build.
                    leftBinding.Converter = (global::Avalonia.Data.Converters.IValueConverter)leftConverter.ProvideValue(context);
                    // The parameter is the string "-1", not a number. The three buttons pass "-1",
                    // "0" and "1" respectively, and this value is all that tells their otherwise
                    // identical bindings apart.
                    leftBinding.ConverterParameter = "-1";
                  }
                  context.PopParent();
                  // The target property is set only for the duration of ProvideValue. The
                  // extension can then see that it is producing a value for IsChecked.
                  context.ProvideTargetProperty = global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty;
                  global::Avalonia.Data.ReflectionBinding leftIsChecked = leftBinding.ProvideValue(context);
                  // It is cleared right after, so the next extension does not see a stale target
                  // property.
                  context.ProvideTargetProperty = null;
                  // The binding is attached to IsChecked. No binding mode is set here, so the
                  // property's default mode applies.
                  leftButton.Bind(global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty, leftIsChecked);
                  // Properties with the V prefix belong to GroupButton. They supply the brushes,
                  // thickness, radius and text that the control uses for its normal, checked and
                  // pointer-over states.
                  leftButton.VBorderThickness = new global::Avalonia.Thickness(2d, 2d, 2d, 2d);
                  // The checked background and checked border share one packed colour value. The
                  // same value also serves as the Criar button's pressed background.
                  leftButton.VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VCheckedBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(309, 33, SourcePath));
                  leftButton.VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VCheckedBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(310, 33, SourcePath));
                  // The checked text brush uses the same packed colour value as the action
                  // buttons' normal and pressed text.
                  leftButton.VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VCheckedTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(311, 33, SourcePath));
                  leftButton.VCornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  leftButton.VFontSize = 32d;
                  // The normal background equals the card's background, so an unchecked button
                  // shows only its border and text against the card.
                  leftButton.VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VNormalBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(314, 33, SourcePath));
                  // The normal border, pointer-over border, pointer-over text and normal text all
                  // use one packed colour value. A change to the idle look means changing all
                  // four.
                  leftButton.VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VNormalBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(315, 33, SourcePath));
                  leftButton.VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VPointeroverBackgroundColor, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(316, 33, SourcePath));
                  leftButton.VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VPointeroverBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(317, 33, SourcePath));
                  leftButton.VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VPointeroverTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(318, 33, SourcePath));
                  // The visible label. It is set through VText, not through Content.
                  leftButton.VText = "Esquerda";
                  leftButton.VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(leftButton.VTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(320, 33, SourcePath));
                  leftButton.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  leftButton.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  leftButton.Width = 200d;
                  // The name and its registration use the same key. A second registration under
                  // that key in this scope would collide.
                  leftButton.Name = "BordaduraEsquerda";
                  context.AvaloniaNameScope.Register("BordaduraEsquerda", leftButton);
                }
                // The button is popped before EndInit, so the parent stack is back to the button
                // grid when the next button is built.
                context.PopParent();
                leftButton.EndInit();
                // The centre choice button. Compared with the left one it differs only in column
                // 1, centre alignment, parameter "0", text and name.
                global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton centerButton = new global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(326, 30, SourcePath));
                centerButton.BeginInit();
                bufferButtons.Children.Add(centerButton);
                context.PushParent(centerButton);
                {
                  centerButton.CornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  // The middle column, matching the Implemento label above it.
                  global::Avalonia.Controls.Grid.SetColumn(centerButton, 1);
                  centerButton.GroupName = "BordaduraBuffer";
                  centerButton.Height = 70d;
                  // Centring in its roughly 239.33-wide column leaves about 19.67 units on each
                  // side of the 200-wide button.
                  centerButton.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  // Same property and same ancestor type as the left button. Only the converter
                  // parameter below differs.
                  global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension centerBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado");
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerBinding, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(332, 33, SourcePath));
                  context.PushParent(centerBinding);
                  {
                    centerBinding.RelativeSource = new global::Avalonia.Data.RelativeSource(global::Avalonia.Data.RelativeSourceMode.FindAncestor) { AncestorType = typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuiaBackup) };
                    global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension centerConverter = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter");
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerConverter, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(332, 33, SourcePath));
                    centerBinding.Converter = (global::Avalonia.Data.Converters.IValueConverter)centerConverter.ProvideValue(context);
                    // The string "0" distinguishes this button's binding from the other two.
                    centerBinding.ConverterParameter = "0";
                  }
                  context.PopParent();
                  // Target property set and cleared around ProvideValue, exactly as for the left
                  // button.
                  context.ProvideTargetProperty = global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty;
                  global::Avalonia.Data.ReflectionBinding centerIsChecked = centerBinding.ProvideValue(context);
                  context.ProvideTargetProperty = null;
                  centerButton.Bind(global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty, centerIsChecked);
                  centerButton.VBorderThickness = new global::Avalonia.Thickness(2d, 2d, 2d, 2d);
                  centerButton.VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VCheckedBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(337, 33, SourcePath));
                  centerButton.VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VCheckedBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(338, 33, SourcePath));
                  centerButton.VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VCheckedTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(339, 33, SourcePath));
                  centerButton.VCornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  centerButton.VFontSize = 32d;
                  centerButton.VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VNormalBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(342, 33, SourcePath));
                  centerButton.VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VNormalBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(343, 33, SourcePath));
                  centerButton.VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VPointeroverBackgroundColor, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(344, 33, SourcePath));
                  centerButton.VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VPointeroverBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(345, 33, SourcePath));
                  centerButton.VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VPointeroverTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(346, 33, SourcePath));
                  // The only visible text difference from the other two choice buttons.
                  centerButton.VText = "Ao Centro";
                  centerButton.VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(centerButton.VTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(348, 33, SourcePath));
                  centerButton.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  centerButton.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  centerButton.Width = 200d;
                  centerButton.Name = "BordaduraCentro";
                  // Registered under its own key in the shared name scope.
                  context.AvaloniaNameScope.Register("BordaduraCentro", centerButton);
                }
                context.PopParent();
                centerButton.EndInit();
                // The right choice button: column 2, right alignment, parameter "1", text and name
                // are its only differences from the other two.
                global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton rightButton = new global::Solribex.Apresentacao.Avalonia.Buttons.GroupButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(354, 30, SourcePath));
                rightButton.BeginInit();
                bufferButtons.Children.Add(rightButton);
                context.PushParent(rightButton);
                {
                  rightButton.CornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  global::Avalonia.Controls.Grid.SetColumn(rightButton, 2);
                  rightButton.GroupName = "BordaduraBuffer";
                  rightButton.Height = 70d;
                  // Right alignment puts the button's right edge on the content's right edge,
                  // mirroring the left button.
                  rightButton.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Right;
                  global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension rightBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("BufferSelecionado");
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightBinding, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(360, 33, SourcePath));
                  context.PushParent(rightBinding);
                  {
                    rightBinding.RelativeSource = new global::Avalonia.Data.RelativeSource(global::Avalonia.Data.RelativeSourceMode.FindAncestor) { AncestorType = typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuiaBackup) };
                    global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension rightConverter = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension("BoolGroupButtonConverter");
                    global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightConverter, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(360, 33, SourcePath));
                    rightBinding.Converter = (global::Avalonia.Data.Converters.IValueConverter)rightConverter.ProvideValue(context);
                    // The string "1" is this button's distinguishing parameter.
                    rightBinding.ConverterParameter = "1";
                  }
                  context.PopParent();
                  // Target property set and cleared around ProvideValue, as in the other two
                  // buttons.
                  context.ProvideTargetProperty = global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty;
                  global::Avalonia.Data.ReflectionBinding rightIsChecked = rightBinding.ProvideValue(context);
                  context.ProvideTargetProperty = null;
                  rightButton.Bind(global::Avalonia.Controls.Primitives.ToggleButton.IsCheckedProperty, rightIsChecked);
                  rightButton.VBorderThickness = new global::Avalonia.Thickness(2d, 2d, 2d, 2d);
                  rightButton.VCheckedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VCheckedBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(365, 33, SourcePath));
                  rightButton.VCheckedBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VCheckedBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(366, 33, SourcePath));
                  rightButton.VCheckedTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VCheckedTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(367, 33, SourcePath));
                  rightButton.VCornerRadius = new global::Avalonia.CornerRadius(35d, 35d, 35d, 35d);
                  rightButton.VFontSize = 32d;
                  rightButton.VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VNormalBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(370, 33, SourcePath));
                  rightButton.VNormalBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VNormalBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(371, 33, SourcePath));
                  rightButton.VPointeroverBackgroundColor = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4280427815u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VPointeroverBackgroundColor, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(372, 33, SourcePath));
                  rightButton.VPointeroverBorderBrush = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VPointeroverBorderBrush, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(373, 33, SourcePath));
                  rightButton.VPointeroverTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VPointeroverTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(374, 33, SourcePath));
                  // The only visible text difference from the other two choice buttons.
                  rightButton.VText = "Direita";
                  rightButton.VTextForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4288544255u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(rightButton.VTextForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(376, 33, SourcePath));
                  rightButton.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  rightButton.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  rightButton.Width = 200d;
                  rightButton.Name = "BordaduraDireita";
                  context.AvaloniaNameScope.Register("BordaduraDireita", rightButton);
                }
                context.PopParent();
                rightButton.EndInit();
              }
              // Closes the button grid's frame on the parent stack before its EndInit.
              context.PopParent();
              bufferButtons.EndInit();
              // The action row. It is pushed because its bindings are provided with the context
              // while the row is open.
              global::Avalonia.Controls.StackPanel actionsPanel = new global::Avalonia.Controls.StackPanel();
              global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(actionsPanel, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(383, 26, SourcePath));
              actionsPanel.BeginInit();
              content.Children.Add(actionsPanel);
              context.PushParent(actionsPanel);
              {
                actionsPanel.HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                // At 40 units, the top margin is the largest gap in the stack, separating the
                // actions from the choices.
                actionsPanel.Margin = new global::Avalonia.Thickness(0d, 40d, 0d, 0d);
                actionsPanel.Orientation = global::Avalonia.Layout.Orientation.Horizontal;
                // The cancel button. It is a VButton, unlike the choice buttons, and has its own
                // set of V-prefixed properties.
                global::Solribex.Apresentacao.Avalonia.Buttons.VButton cancelButton = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelButton, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(387, 30, SourcePath));
                cancelButton.BeginInit();
                actionsPanel.Children.Add(cancelButton);
                context.PushParent(cancelButton);
                {
                  // This binding path is built from typed parts rather than a name string. It
                  // takes the first ancestor of type DialogHost (index 0 means the nearest match
                  // walking up) and reads its CloseDialogCommand through an Avalonia property
                  // accessor.
                  global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension cancelBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Data.CompiledBindingPathBuilder()
                    .VisualAncestor(typeof(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost), 0)
                    .Property(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build());
                  // The cancel button works only once it is hosted inside a DialogHost. Without
                  // one, the path finds no ancestor and the command stays unset.
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelBinding, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(388, 33, SourcePath));
                  // Target property set to Command only while the binding is provided, then
                  // cleared.
                  context.ProvideTargetProperty = global::Avalonia.Controls.Button.CommandProperty;
                  global::Avalonia.Data.CompiledBinding cancelCommand = cancelBinding.ProvideValue(context);
                  context.ProvideTargetProperty = null;
                  // The host's command becomes this button's Command. No command parameter is set
                  // here.
                  cancelButton.Bind(global::Avalonia.Controls.Button.CommandProperty, cancelCommand);
                  cancelButton.Height = 70d;
                  // The 20-unit right margin here and the 20-unit left margin on Criar make a
                  // 40-unit gap between the two buttons.
                  cancelButton.Margin = new global::Avalonia.Thickness(0d, 0d, 20d, 0d);
                  // A corner radius of 8 gives these action buttons slight rounding, unlike the
                  // fully rounded 35-radius choice buttons.
                  cancelButton.VCornerRadius = new global::Avalonia.CornerRadius(8d, 8d, 8d, 8d);
                  cancelButton.VFontSize = 32d;
                  // Normal and pressed states each get a background and a text brush. Both text
                  // brushes share one packed colour value.
                  cancelButton.VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4293914607u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelButton.VNormalBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(393, 33, SourcePath));
                  cancelButton.VNormalForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelButton.VNormalForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(394, 33, SourcePath));
                  cancelButton.VPressedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4290756543u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelButton.VPressedBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(395, 33, SourcePath));
                  cancelButton.VPressedForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(cancelButton.VPressedForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(396, 33, SourcePath));
                  cancelButton.VText = "Cancelar";
                  cancelButton.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  cancelButton.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  // Two 350-wide buttons plus the 40-unit gap make the centred row 740 units wide.
                  cancelButton.Width = 350d;
                }
                context.PopParent();
                cancelButton.EndInit();
                // The create button, built the same way as cancel but with a different command
                // source and colours.
                global::Solribex.Apresentacao.Avalonia.Buttons.VButton createButton = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton();
                global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createButton, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(402, 30, SourcePath));
                createButton.BeginInit();
                actionsPanel.Children.Add(createButton);
                context.PushParent(createButton);
                {
                  // A reflection binding finds ComandoIniciarBordadura by name on the same
                  // ancestor type that supplies BufferSelecionado. A renamed property leaves the
                  // button without a command rather than failing this build.
                  global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension createBinding = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension("ComandoIniciarBordadura");
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createBinding, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(403, 33, SourcePath));
                  context.PushParent(createBinding);
                  {
                    // Unlike the choice buttons, this binding has no converter, so no static
                    // resource lookup happens while it is pushed.
                    createBinding.RelativeSource = new global::Avalonia.Data.RelativeSource(global::Avalonia.Data.RelativeSourceMode.FindAncestor) { AncestorType = typeof(global::Solribex.Maquina.Controladores.ControladorNavegacao.Apresentacao.Componentes.MenuDireitaGuiaBackup) };
                  }
                  context.PopParent();
                  context.ProvideTargetProperty = global::Avalonia.Controls.Button.CommandProperty;
                  // Target property set to Command only for this ProvideValue call, then cleared.
                  global::Avalonia.Data.ReflectionBinding createCommand = createBinding.ProvideValue(context);
                  context.ProvideTargetProperty = null;
                  // No command parameter is set, so the command receives none from this button.
                  createButton.Bind(global::Avalonia.Controls.Button.CommandProperty, createCommand);
                  createButton.Height = 70d;
                  createButton.Margin = new global::Avalonia.Thickness(20d, 0d, 0d, 0d);
                  createButton.VCornerRadius = new global::Avalonia.CornerRadius(8d, 8d, 8d, 8d);
                  createButton.VFontSize = 32d;
                  // This packed colour value matches the highlighted instruction run and the
                  // Implemento label.
                  createButton.VNormalBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createButton.VNormalBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(409, 33, SourcePath));
                  createButton.VNormalForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createButton.VNormalForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(410, 33, SourcePath));
                  // The pressed background reuses the choice buttons' checked colour value.
                  createButton.VPressedBackground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createButton.VPressedBackground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(411, 33, SourcePath));
                  createButton.VPressedForeground = new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080u);
                  global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo.SetXamlSourceInfo(createButton.VPressedForeground, new global::Avalonia.Markup.Xaml.Diagnostics.XamlSourceInfo(412, 33, SourcePath));
                  // The visible label, set through VText like the other custom buttons.
                  createButton.VText = "Criar";
                  createButton.VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center;
                  createButton.VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center;
                  createButton.Width = 350d;
                }
                context.PopParent();
                createButton.EndInit();
              }
              // Unwinding starts here. Each open container is popped and then ends its
              // initialisation, innermost first: action row, content stack, border, root.
              context.PopParent();
              actionsPanel.EndInit();
            }
            // The content stack leaves the parent stack only after all six sections are complete.
            context.PopParent();
            content.EndInit();
          }
          // Popping the border leaves only the root on the stack.
          context.PopParent();
          border.EndInit();
        }
        // This pop empties the stack that the root's push opened. The stack is now as it was
        // before the build began.
        context.PopParent();
        // The root's EndInit runs last, after every descendant has ended its own initialisation.
        root.EndInit();
        // The finished grid is returned. Its named elements remain reachable through the context's
        // name scope under the keys registered above.
        return root;
      }
    }
  }
}
