/*
 * Wraps one benefit resource for binding and opens it on request. The name and link are read
 * straight from the model. The open command sends the link either to the phone dialer or to the
 * system browser. A null model is replaced by an empty resource, so the properties never read
 * through null. Only entries whose IsResource flag is false and whose Url is not blank are acted
 * on.
 */
using System;
using System.Windows.Input;
using DralaVan.Modules.PerformBenefits.Models;
using DralaVan.Modules.PerformBenefits.ViewModels;
using DralaVan.Shared.Logging;
using DralaVan.Shared.Utilities;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using System.Threading.Tasks;

namespace DralaVan.Modules.PerformBenefits.ViewModels
{
	public class BenefitDetailsResourceViewModel
	{
		private const string ProviderPhoneNumber = "ProviderPhoneNumber";
		private readonly BenefitDetailsResource _model;
		private readonly ICommand _openResourceCommand;
		private readonly ILogger _logger;

		public BenefitDetailsResourceViewModel(ILogger logger, BenefitDetailsResource model)
		{
			_logger = logger;
			_model = model ?? new BenefitDetailsResource();
			// The command parameter is ignored; each invocation runs LoadLink.
			_openResourceCommand = new Command(async param =>
			{
				await LoadLink();
			});
		}

		public BenefitDetailsResource Model
		{
			get
			{
				return _model;
			}
		}

		public ICommand OpenResourceCommand
		{
			get { return _openResourceCommand; }
		}

		public string ResourceName
		{
			get { return Model.ResourceName; }
		}

		public string ResourceUrl
		{
			get { return Model.Url; }
		}

		private async Task LoadLink()
		{
			if (!_model.IsResource && !string.IsNullOrWhiteSpace(_model.Url))
			{
				if (_model.ResourceName == ProviderPhoneNumber)
				{
					// Strips separators so the dialer gets a plain number, e.g. "+1 (555)
					// 123-4567" becomes "15551234567"; letters would remain.
					var number = _model.Url
						.Replace(" ", string.Empty)
						.Replace("-", string.Empty)
						.Replace(".", string.Empty)
						.Replace("(", string.Empty)
						.Replace(")", string.Empty)
						.Replace("+", string.Empty);

					PlacePhoneCall(number);
				}
				else
				{
					try
					{
						await Browser.OpenAsync(_model.Url);
					}
					catch (Exception e)
					{
						// A failed browser launch is logged and not rethrown, so the command does
						// not fault.
						_logger.ReportException(e);
					}
				}
			}
		}

		/// <summary>
		/// Every exception from the dialer is caught and dropped, including one for a blank number
		/// or a device without a dialer.
		/// </summary>
		public void PlacePhoneCall(string number)
		{

			try
			{
				PhoneDialer.Open(number);

			}
			catch (ArgumentNullException anEx)
			{
				// Number was null or white space.
			}
			catch (FeatureNotSupportedException ex)
			{
				// Phone Dialer is not supported on this device.
			}
			catch (Exception ex)
			{
				// Other error has occurred.
			}
		}
	}
}
