/*
 * Code-behind for a MAUI header view that shows a title, up to two tappable action icons and a
 * search entry that takes their place. Setting ActionMain or ActionAdditional (from XAML or a
 * binding) reaches OnPropertyChanged, which loads the named embedded image and attaches or removes
 * a tap recognizer bound to ActionMainCommand or ActionAdditionalCommand. Messenger messages open
 * search mode (Action_Clicked) or close it (Clear_SearchBar); these two methods flip the
 * visibility of the title, back button, clear icon and action slots as a mirrored pair. Non-empty
 * typed text is trimmed and broadcast as an EmployeeSearchMessage.
 */
using System;
using CommunityToolkit.Maui.Core.Extensions;
using CommunityToolkit.Mvvm.Messaging;
using DralaVan.Shared.Messages;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DralaVan.Shared.Helpers;

namespace DralaVan.Shared.Controls
{
	public partial class ActionPageHeader : ContentView
	{
        
        private bool _isActivity;
        /// <summary>
        /// Set in Clear_SearchBar from whether ActionMain is non-null, then used as the main slot's
        /// visibility.
        /// </summary>
        private bool mainWasVisible;
        private bool additionalWasVisible;

        public bool IsActivity
		{
			get => _isActivity;
			set => _isActivity = value;
		}


		/// <summary>
		/// The bindable properties declare no propertyChanged callback, so this override is where
		/// icon and gesture setup reacts to both direct sets and binding updates.
		/// </summary>
		protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);

			if (propertyName == ActionMainProperty.PropertyName)
			{
                string value = (string)this.GetValue(ActionMainProperty);
                setActionGestures(value);
				
			}

			if (propertyName == ActionAdditionalProperty.PropertyName)
			{
				string value = (string)this.GetValue(ActionAdditionalProperty);
                setActionAdditionalGestures(value);
                
			}
		}
        

        public static readonly BindableProperty ActionAdditionalProperty =
		BindableProperty.Create(
			propertyName: "ActionAdditional",
			returnType: typeof(string),
			declaringType: typeof(ActionPageHeader),
			defaultValue: default(string));

		public string ActionAdditional
		{
			get
			{
                try
                {
                    // A failed cast falls back to an empty string, which the gesture setup treats
                    // like no icon.
                    return (string)this.GetValue(ActionAdditionalProperty);
                }catch
                {
                    return "";
                }
				
			}
			set
			{
				this.SetValue(ActionAdditionalProperty, value);
			}
		}





		/// <summary>
		/// The Count == 0 guard keeps a single recognizer across repeated sets. For example,
		/// setting "a.png" then "b.png" only swaps the image, while setting null or "" removes the
		/// recognizers from both elements.
		/// </summary>
		public void setActionAdditionalGestures (string iconName)
        {

			if (slActionAdditional.GestureRecognizers.Count == 0 && iconName != "" && iconName != null)
			{
                var tapGestureRecognizer = new TapGestureRecognizer();
				tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ActionAdditionalCommand");
				slActionAdditional.GestureRecognizers.Add(tapGestureRecognizer);
				// The same recognizer instance goes on the container and the image, so tapping
				// either runs the one bound command.
				userActionAdditional.GestureRecognizers.Add(tapGestureRecognizer);
			}

			if (iconName == "" || iconName == null)
			{
				if (slActionAdditional.GestureRecognizers.Count > 0)
				{
					slActionAdditional.GestureRecognizers.Clear();
					userActionAdditional.GestureRecognizers.Clear();
				}
					
			}

			// The image source is replaced in every case, including when the name is null or
			// empty.
			userActionAdditional.Source = ResourceHelper.GetEmbeddedResourceImageSource(iconName);
			

			
		}

        public static readonly BindableProperty ActionMainProperty =
        BindableProperty.Create(
            propertyName: "ActionMain",
            returnType: typeof(string),
            declaringType: typeof(ActionPageHeader),
            defaultValue: default(string));

		public string ActionMain
		{
			get
			{
                string value = "";
				try
				{
					value = (string)GetValue(ActionMainProperty);
					return value;
				}
				catch
				{
					return value;
				}
			}
			set
			{
				SetValue(ActionMainProperty, value);
			}
		}

		/// <summary>
		/// Same pattern as the additional action, but the recognizer is attached only to
		/// slActionMain, not to the image.
		/// </summary>
		public void setActionGestures(string iconName)
        {
			if (slActionMain.GestureRecognizers.Count == 0 && iconName != "" && iconName != null)
			{
				var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "ActionMainCommand");
                slActionMain.GestureRecognizers.Add(tapGestureRecognizer);
			}

            if (string.IsNullOrEmpty(iconName) && slActionMain.GestureRecognizers.Count > 0)
                slActionMain.GestureRecognizers.Clear();

			userActionMain.Source = ResourceHelper.GetEmbeddedResourceImageSource(iconName);
		}

		public static readonly BindableProperty MainRedDotProperty =
		BindableProperty.Create(
		propertyName: "MainRedDot",
		returnType: typeof(bool),
		declaringType: typeof(ActionPageHeader),
		defaultValue: default(bool));

		public bool MainRedDot
		{
			get => (bool)GetValue(MainRedDotProperty);
			set => SetValue(MainRedDotProperty, value);
		}

        public static readonly BindableProperty AdditionalRedDotProperty =
		BindableProperty.Create(
			propertyName: "AdditionalRedDot",
			returnType: typeof(bool),
			declaringType: typeof(ActionPageHeader),
			defaultValue: default(bool));

		public bool AdditionalRedDot
		{
			get => (bool)GetValue(AdditionalRedDotProperty);
			set => SetValue(AdditionalRedDotProperty, value);
		}


        public static readonly BindableProperty PageTitleProperty =
       BindableProperty.Create(
           propertyName: "PageTitle",
           returnType: typeof(string),
           declaringType: typeof(ActionPageHeader),
           defaultValue: default(string));

		public string PageTitle
		{
			get
			{
				try
				{
					return (string)GetValue(PageTitleProperty);

				}
				catch (Exception ex)
				{
					ex.ToString();
					return "";
				}
			}
			set
			{
				SetValue(PageTitleProperty, value);
			}
		}


		public static readonly BindableProperty HasGoBackButtonProperty =
		BindableProperty.Create(
			propertyName: "HasGoBackButton",
			returnType: typeof(bool),
			declaringType: typeof(ActionPageHeader),
			defaultValue: false);

		public bool HasGoBackButton
		{
			get => (bool)GetValue(HasGoBackButtonProperty);
			set => SetValue(HasGoBackButtonProperty, value);
		}

		/// <summary>
		/// Enters search mode: shows, focuses and enables the entry, and hides the title, back
		/// button and both action slots. Clear_SearchBar reverses each of these.
		/// </summary>
		void Action_Clicked()
		{
			SearchEntry.IsVisible = true;
			SearchEntry.Focus();
			SearchEntry.IsEnabled = true;
			Title.IsVisible = false;
			HasGoBackButton = false;
			ClearIcon.IsVisible = true;
			slclearIcon.IsVisible = true;
			slActionAdditional.IsVisible = false;
			slActionMain.IsVisible = false;
		}

		void Clear_Clicked(Object sender, EventArgs e)
		{
			Clear_SearchBar();
		}

		/// <summary>
		/// Clearing Text raises TextChanged, but SearchEntry_TextChanged sends nothing for empty
		/// text, so closing the bar broadcasts no search.
		/// </summary>
		void Clear_SearchBar()
		{
		
			SearchEntry.Text = string.Empty;
			SearchEntry.IsVisible = false;
			SearchEntry.Unfocus();
			SearchEntry.IsEnabled = false;
			HasGoBackButton = true;
			Title.IsVisible = true;
			// Visibility depends only on non-null, so an action set to "" still reappears. For
			// example, ActionAdditional = "" makes additionalWasVisible true, while an unset
			// action (default null) stays hidden.
			mainWasVisible = ActionMain != null;
			additionalWasVisible = ActionAdditional != null;
			slActionAdditional.IsVisible = additionalWasVisible;
			slActionMain.IsVisible = mainWasVisible;

			ClearIcon.IsVisible = false;
			slclearIcon.IsVisible = false;
			//hide the searchbar and show the action buttons
		}




		public ActionPageHeader()
		{
			InitializeComponent();

			SearchEntry.TextChanged += SearchEntry_TextChanged;
			// Unregistering first leaves at most one handler per message type for this instance,
			// since WeakReferenceMessenger rejects a second registration for the same recipient
			// and type. The messenger holds the view only weakly.
			WeakReferenceMessenger.Default.Unregister<ActionPageHeaderSearchMessage>(this);
			WeakReferenceMessenger.Default.Register<ActionPageHeaderSearchMessage>(this, (r, m) =>
			{
                // Runs on whichever thread sends the message; unlike the clear handler, it is not
                // marshalled to the main thread.
                Action_Clicked();

			});
			WeakReferenceMessenger.Default.Unregister<ActionPageHeaderSearchBarClearMessage>(this);
			WeakReferenceMessenger.Default.Register<ActionPageHeaderSearchBarClearMessage>(this, (r, m) =>
			{
				// The clear message may come from any thread, so the UI changes are posted to the
				// main thread.
				MainThread.BeginInvokeOnMainThread(() =>
				{
					Clear_SearchBar();
				});

			});
		}
		/// <summary>
		/// Whitespace-only input such as "  " is not empty, so it is sent trimmed to "".
		/// </summary>
		public void SearchEntry_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (!string.IsNullOrEmpty(e.NewTextValue))
			{
				string newText = e.NewTextValue.Trim(); 
				WeakReferenceMessenger.Default.Send(new EmployeeSearchMessage(newText));
			}
		}
	}
}
