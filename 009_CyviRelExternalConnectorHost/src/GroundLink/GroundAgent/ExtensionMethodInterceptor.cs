/*
 * Intercepts extension method calls on a configuration target so that saves can be staged for a
 * later password-checked Apply instead of being written at once.
 * ExecuteExtensionMethodWithAccessCheck checks access and then runs
 * PreHandlersForExecuteExtensionMethod, which may answer the call on its own. Otherwise the
 * target's own method runs and PostHandlersForExecuteExtensionMethod amends the GetCommands and
 * ValidateConfiguration results. The staged text is held per service and instance in the
 * StagedConfigurationManager, and is set to an empty string after a real save, an Apply, a Discard
 * or a removal. Apply and RemoveConfiguration are gated by comparing the request's password with
 * Settings.ConfigurationPassword.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Drawing;
using System.Reflection;
using CyviRel.Extensibility.Applications;
using CyviRel.VAF.Configuration.Interfaces.Domain;
using CyviRel.VAF.Configuration.Domain;
using CyviRel.VAF.Configuration.Domain.ClientDirective;
using CyviRel.VAF.Configuration;
using CyviRel.ExternalConnectorHost.UiDashboards.Components.InputPrompt;
using CyviRelAPI;

namespace CyviRel.ExternalConnectorHost.GroundLink.GroundAgent
{
	public class ExtensionMethodInterceptor
	{
		/// <summary>
		/// Staging store shared by every handler: GetStagedConfiguration reports whether text is
		/// staged for a service and instance, and SetStagedConfiguration writes or clears that
		/// text.
		/// </summary>
		private readonly StagedConfigurationManager stagedConfManager;

		public IApplicationContext LocalAppContext { get; }

		public Vault PermanentVault => LocalAppContext.PermanentVault;

		public GroundAgentSettings Settings { get; }

		public ExtensionMethodInterceptor
		(
			IApplicationContext localAppContext,
			StagedConfigurationManager stagedConfManager,
			GroundAgentSettings settings
		)
		{
			// All three dependencies are required, because the handlers dereference them without
			// further checks.
			if (localAppContext == null)
				throw new ArgumentNullException(nameof(localAppContext));

			if (stagedConfManager == null)
				throw new ArgumentNullException(nameof(stagedConfManager));
			
			if (settings == null)
				throw new ArgumentNullException(nameof(settings));

			LocalAppContext = localAppContext;
			this.stagedConfManager = stagedConfManager;
			this.Settings = settings;
		}

		/// <summary>
		/// The access check comes first, so an unauthorized caller reaches neither the staging
		/// logic nor the target. The target must also implement IService, because it is cast to
		/// IService for the error message and in the handlers.
		/// </summary>
		public string ExecuteExtensionMethodWithAccessCheck(IOperationContext operationContext, IExtensionMethodTarget target, string instance, string method, string input)
		{
			if (!target.CheckExtensionMethodAccess(operationContext, instance, method))
				throw new System.UnauthorizedAccessException(string.Format(ErrorStrings.NoAdminRights, ((IService) target).Name, method));

			bool handled;
			// When a pre-handler marks the call handled, its output is returned as is and the
			// post-handlers are skipped. For example, a staged GetConfiguration result is never
			// amended.
			String output = PreHandlersForExecuteExtensionMethod(operationContext, target, instance, method, input, out handled);
			if (handled) { return output; }
			// The original command
			output = target.ExecuteExtensionMethod(operationContext, instance, method, input);

			// The input is parsed only after the real call. Null or empty input becomes "{}", so
			// the capability lookup simply yields false.
			JObject inputJson = JObject.Parse(string.IsNullOrEmpty(input) ? "{}" : input);
			bool dynamicApplyButtonSupported = IsDynamicApplyButtonSupported(inputJson);

			return PostHandlersForExecuteExtensionMethod(target, instance, method, dynamicApplyButtonSupported, output);
		}

		/// <summary>
		/// Dispatches on the exact, case-sensitive method name. For any other name, handled stays
		/// false and the empty output is discarded by the caller.
		/// </summary>
		internal string PreHandlersForExecuteExtensionMethod(IOperationContext operationContext, IExtensionMethodTarget target, string instance, string method, string input, out bool handled)
		{
			string output = string.Empty;
			handled = false;
			IService service = (IService) target;
			JObject inputJson = JObject.Parse(string.IsNullOrEmpty(input) ? "{}" : input);

			// When text is staged it is returned in place of the saved configuration, so the
			// editor shows the pending edit. When nothing is staged, the target's real
			// GetConfiguration runs.
			if (method == "GetConfiguration")
			{
				if (stagedConfManager.GetStagedConfiguration
				(
					service: service,
					instance: instance,
					configuration: out output
				))
				{
					handled = true;
				}
			}
			else if (method == "SaveConfiguration")
			{
				// A save without a password is staged; a save with the right password goes to the
				// real SaveConfiguration unchanged.
				if (Password(inputJson) == null)
				{
					// Validate the SRC given before staging. No password required to merely stage config, so we ignore that field.
					string validations = target.ExecuteExtensionMethod(operationContext, instance, "ValidateConfiguration", input);
					// ValidateConfiguration returns a JSON array of findings. Empty or null output
					// is read as an empty array, meaning no findings.
					JArray validationsJson = JArray.Parse(string.IsNullOrEmpty(validations) ? "[]" : validations);
					// The type strings are produced by serializing the enum values through JToken,
					// so the code does not hard-code how a finding type is written in JSON.
					string errorType = JToken.FromObject(ValidationFindingType.Error).ToString();
					string exceptionType = JToken.FromObject(ValidationFindingType.Exception).ToString();
					// A single Error or Exception finding blocks staging. Warnings and other
					// finding types let the save be staged.
					if (validationsJson.FirstOrDefault(el => el.Value<string>("type") == errorType || el.Value<string>("type") == exceptionType) != null)
					{
						throw new System.ApplicationException(ErrorStrings.GroundLink_ValidationErrors);
					}

					// A missing "text" property yields null, which is staged as is.
					string configuration = inputJson.Value<string>("text");

					stagedConfManager.SetStagedConfiguration(service, instance, configuration);
					bool dynamicApplyButtonSupported = IsDynamicApplyButtonSupported(inputJson);

					// Passing true for hasStagedConfiguration makes the refreshed command list
					// include Discard and the menu entries for Apply.
					output = JsonConvert.SerializeObject(CommandUpdateResponse(target, instance, dynamicApplyButtonSupported, true));
					handled = true;
				}
				else if (this.Settings.ConfigurationPassword != Password(inputJson))
				{
					// A wrong non-empty password throws here, while RemoveConfiguration answers a
					// wrong password with a message directive instead.
					throw new Exception(Strings.GroundLink_IncorrectPassword);
				}
				else
				{
					// The real save receives the original input unchanged, including its password
					// field.
					output = target.ExecuteExtensionMethod(operationContext, instance, method, input);
					// Cleared once saved, or a later Apply would revert the save to the staged text.
					stagedConfManager.SetStagedConfiguration(service, instance, string.Empty);
					handled = true;
				}
			}
			else if (method == "GroundDiscard")
			{
				// No password required to delete staged changes.
				stagedConfManager.SetStagedConfiguration(service, instance, string.Empty);

				bool dynamicApplyButtonSupported = IsDynamicApplyButtonSupported(inputJson);
				// The commands are rebuilt with nothing staged, so Discard disappears and Apply
				// keeps only its button bar location.
				var cmdResponse = CommandUpdateResponse(target, instance, dynamicApplyButtonSupported, false);
				// The target is called directly rather than through this interceptor, and the
				// staged text was just cleared, so this is the saved configuration. IsDirty false
				// makes the client show that text as unmodified.
				string configuration = target.ExecuteExtensionMethod(operationContext, instance, "GetConfiguration", input);
				cmdResponse.Directives.Add(new LoadConfiguration
				{
					Configuration = configuration,
					IsDirty = false,
				});
				output = JObject.FromObject(cmdResponse).ToString();
				handled = true;
			}
			else if (method == "PromptGroundApplyPassword")
			{
				// The prompt's OK button invokes GroundApply, so the password typed there reaches
				// PreExecuteGroundApply.
				output = PromptGroundApplyPassword(operationContext, target, instance, inputJson);
				handled = true;
			}
			else if (method == "GroundApply")
			{
				output = PreExecuteGroundApply(operationContext, target, instance, inputJson);
				handled = true;
			}
			else if (method == "RemoveConfiguration")
			{
				// With no password, the reply is a prompt whose OK button calls
				// RemoveConfiguration again, this time carrying the typed password.
				if (Password(inputJson) == null)
				{
					output = PasswordQueryCommandResponse(service, instance, "RemoveConfiguration", Headers(inputJson));
				}
				else if (this.Settings.ConfigurationPassword != Password(inputJson))
				{
					output = JObject.FromObject(new ConfigurationDomainCommandResponse()
					{
						Directives =
						{
							new ShowMessage()
							{
								Message = Strings.GroundLink_IncorrectPassword,
							}
						}
					}).ToString();
				} else
				{
					// The staged text is cleared before the removal runs, so it is gone even if
					// the removal itself throws.
					stagedConfManager.SetStagedConfiguration(service, instance, string.Empty);
					output = target.ExecuteExtensionMethod(operationContext, instance, method, input);
				}
				// All three branches are marked handled, so the target's RemoveConfiguration runs
				// only through the call in the correct-password branch.
				handled = true;
			}
			return output;
		}

		/// <summary>
		/// The staged-text check comes before the password check, so with nothing staged the caller
		/// gets NothingToApply even if the password is wrong. The save is sent to the target
		/// directly, which bypasses the SaveConfiguration pre-handler and so does not re-stage the
		/// text.
		/// </summary>
		internal string PreExecuteGroundApply
		(
			IOperationContext operationContext,
			IExtensionMethodTarget target,
			string instance,
			JObject inputJson
		)
		{
			IService service = (IService)target;

			if (!stagedConfManager.GetStagedConfiguration
			(
				service: service,
				instance: instance,
				configuration: out string stagedConfiguration
			))
			{
				throw new Exception(Strings.GroundLink_NothingToApply);
			}

			if (this.Settings.ConfigurationPassword != Password(inputJson))
			{
				throw new Exception(Strings.GroundLink_IncorrectPassword);
			}

			// Any "text" sent by the client is overwritten. The password stays in the input, so
			// the real SaveConfiguration also receives it.
			inputJson["text"] = stagedConfiguration;
			string output = target.ExecuteExtensionMethod(operationContext, instance, "SaveConfiguration", inputJson.ToString());

			// Update the client so Apply command disappears.
			bool dynamicApplyButtonSupported = IsDynamicApplyButtonSupported(inputJson);
			var commandUpdateResponse = CommandUpdateResponse(target, instance, dynamicApplyButtonSupported, false);

			// The extension method calls that are added for the generated ground link commands are intercepted only at server level.
			var outJson = JObject.Parse(string.IsNullOrEmpty(output) ? "{}" : output);
			// The output from SaveConfiguration may not include directives. The directives later passed
			// to the client are its only way to reload the newly saved SRC configuration.
			if (outJson.TryGetValue("directives", out JToken dirTokens) == false)
			{
				// The new array is added to outJson, so directives appended later end up in the
				// returned JSON.
				dirTokens = new JArray();
				outJson.Add("directives", dirTokens);
			}

			// A LoadConfiguration carrying the staged text is added only when the save's own reply
			// has none, so the client receives a single reload directive.
			if (!(dirTokens as JArray).Any(token => token.Value<string>("type") == "LoadConfiguration"))
			{
				// Note: It does not help to include the current configuration in the SRC identifier. MFiles.VAF.Configuration.Server
				// does not pick it up for this command (may be because the SRC used to match the ground link SRC). The staged
				// configuration will vanish and client will load from server.
				commandUpdateResponse.Directives.Add(new LoadConfiguration
				{
					Configuration = stagedConfiguration,
					IsDirty = false,
				});
			}

			// The UpdateCommands, RefreshDashboard and any added LoadConfiguration directives are
			// appended after the directives that the save itself returned.
			foreach (IClientDirective directive in commandUpdateResponse.Directives)
			{
				(dirTokens as JArray).Add(JToken.FromObject(directive));
			}

			// The staged text is cleared only after the save returned. If the save throws, the
			// staged text survives and Apply can be retried.
			stagedConfManager.SetStagedConfiguration
			(
				service: service,
				instance: instance,
				configuration: string.Empty
			);

			return outJson.ToString();
		}

		/// <summary>
		/// Only the existence of staged text matters here, so the user is not asked for a password
		/// when there is nothing to apply.
		/// </summary>
		internal string PromptGroundApplyPassword
		(
			IOperationContext operationContext,
			IExtensionMethodTarget target,
			string instance,
			JObject inputJson
		)
		{
			IService service = (IService)target;

			if (!stagedConfManager.GetStagedConfiguration
			(
				service: service,
				instance: instance,
				configuration: out string stagedConfiguration
			))
			{
				throw new Exception(Strings.GroundLink_NothingToApply);
			}

			return PasswordQueryCommandResponse(service, instance, "GroundApply", Headers(inputJson));
		}

		/// <summary>
		/// Only GetCommands and ValidateConfiguration outputs are changed. Every other output
		/// passes through untouched.
		/// </summary>
		internal string PostHandlersForExecuteExtensionMethod
		(
			IExtensionMethodTarget target,
			string instance,
			string method,
			bool dynamicApplyButtonSupported,
			string output
		)
		{
			IService service = (IService) target;
			if (method == "GetCommands")
			{
				// Appends Apply and Discard to the target's command list, according to the rules
				// in the list overload below.
				return AddGroundLinkCommands(service, instance, output, dynamicApplyButtonSupported);
			}
			else if (method == "ValidateConfiguration" && stagedConfManager.GetStagedConfiguration(service, instance, out _))
			{
				// Add a warning to remind about the staged configuration.
				JArray valJson = JArray.Parse(string.IsNullOrEmpty(output) ? "[]" : output);
				// Only Error and Exception findings block staging, so this Warning reminds the
				// user of the staged text without stopping a further staged save.
				ValidationFinding warning = new ValidationFinding(ValidationFindingType.Warning, "", Strings.GroundLink_IssueReference, Strings.GroundLink_IssueCategory, Strings.GroundLink_StagedConfigurationIssue);
				JObject warningJson = JObject.FromObject(warning);
				valJson.Add(warningJson);
				// The amended array is written without indentation, matching the form used for
				// GetCommands.
				output = valJson.ToString(Formatting.None);
				return output;
			}
			return output;
		}

		/// <summary>
		/// Empty and missing passwords are treated alike. For example, {"password":""} leads to
		/// staging, not an incorrect-password error.
		/// </summary>
		private string Password(JObject input)
		{
			var pw = input.Value<string>("password");
			return string.IsNullOrEmpty(pw) ? null : pw;
		}

		private JObject Headers(JObject input)
		{
			// It seems that __headers does not arrive when the request comes from the SRC within ground link.
			// There is no reason to handle __headers later because we only use the values in the dashboard.
			JToken headers = input["__headers"];
			// Returns null unless __headers is a JSON object. A string or array value there also
			// gives null.
			return (headers?.Type == JTokenType.Object ? (JObject)headers : null);
		}

		/// <summary>
		/// Returns true only when __headers.capabilities is an array containing the exact
		/// capability string below. A missing header, or a capabilities value that is not an array,
		/// gives false.
		/// </summary>
		private bool IsDynamicApplyButtonSupported(JObject inputJson)
		{
			if (inputJson != null)
			{
				var headerToken = inputJson.SelectToken("__headers.capabilities");
				if (headerToken != null && headerToken.Type == JTokenType.Array)
				{
					foreach (var capability in headerToken.Select(s => s.ToString()))
					{
						if (capability == "CommandBarButtonUpdateFix_154798")
							return true;
					}
				}
			}
			return false;
		}

		private ConfigurationDomainCommandResponse CommandUpdateResponse
		(
			IExtensionMethodTarget target,
			string instance,
			bool dynamicApplyButtonSupported,
			bool hasStagedConfiguration
		)
		{
			// The target must implement IServiceCustomCommands and return a List of objects that
			// are all IConfigurationDomainCommand instances; any other shape throws while casting.
			List<IConfigurationDomainCommand> commands = ((List<object>)(target as IServiceCustomCommands).
				GetServiceSubDomainCommandsAsObjects(instance)).
				Cast<IConfigurationDomainCommand>().
				ToList();

			AddGroundLinkCommands((IService)target, instance, dynamicApplyButtonSupported, hasStagedConfiguration, ref commands);

			var response = new ConfigurationDomainCommandResponse();
			// UpdateCommands is added before RefreshDashboard, and callers append further
			// directives after these two.
			response.Directives.Add(new UpdateCommands()
			{
				Commands = commands,
			});
			response.Directives.Add(new RefreshDashboard());

			return response;
		}

		/// <summary>
		/// Builds a modal dashboard from an embedded HTML resource. Its OK button calls the given
		/// method on this service and instance, and the typed value is sent under the "password"
		/// key that Password() reads.
		/// </summary>
		protected virtual string PasswordQueryCommandResponse(IService service, string instance, string method, JObject headers)
		{
			Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			string htmlContent;

			// The SRC can handle rendering without a message, but we have a canned SE resource. The client renders the default if there are no directives.
			string resourceName = "CyviRel.ExternalConnectorHost.UIDashboards.InputPrompt.html";
			using (Stream resourceStream = thisAssembly.GetManifestResourceStream(resourceName))
			using (StreamReader streamReader = new StreamReader(resourceStream))
			{
				htmlContent = streamReader.ReadToEnd();
			}

			string inputPromptOptions = JsonConvert.SerializeObject(new InputPromptOptions()
			{
				Title = Strings.GroundLink_PasswordDialogCaption,
				// The default height is slightly less than 135 and shows a scrollbar.
				Dimensions = new Size(350, 135),
				// Prevent resizing to make the text fit better.
				Resizable = false,
				Message = Strings.GroundLink_PasswordDialogMessage,
				Input = new Input()
				{
					Name = "password",
					Placeholder = "",
					Password = true,
					Focus = true,
				},
				Buttons = new List<Button>()
				{
					new Button()
					{
						Id = "btn-ok",
						Label = Strings.GroundLink_PasswordDialogOkButtonLabel,
						ExtensionMethod = CreateConfigurationDomainCommand(service.Guid, instance, method).ExtensionMethod,
					},
					new Button()
					{
						Id = "btn-cancel",
						Label = Strings.GroundLink_PasswordDialogCancelButtonLabel,
					},
				},
				DefaultButtonId = "btn-ok",
				Headers = headers,
			});

			// The surrounding quotes are replaced as well, so the placeholder string literal
			// becomes a JSON object literal inside the page.
			htmlContent = htmlContent.Replace(@"""%SRCDATA%""", inputPromptOptions);

			var response = new ConfigurationDomainCommandResponse();
			response.Directives.Add(new ShowModalDashboard
			{
				Content = htmlContent,
			});

			return JsonConvert.SerializeObject(response);
		}

		/// <summary>
		/// The command's ID is the method name, and it calls back into this application's service
		/// and instance without any input of its own.
		/// </summary>
		private IConfigurationDomainCommand CreateConfigurationDomainCommand(Guid serviceGuid, string instance, string cmdId)
		{
			var xvemi = new ExtendedVaultExtensionMethodCall
			{
				ApplicationGuid = LocalAppContext.Guid.ToString(),
				Service = serviceGuid.ToString(),
				Instance = instance,
				Method = cmdId,
			};
			var vems = new MethodSourceDefinition(new ExtendedVaultExtensionMethodSource
			{
				Read = xvemi,
			});

			return new ConfigurationDomainCommand()
			{
				ID = cmdId,
				ExtensionMethod = vems,
			};
		}

		/// <summary>
		/// With an empty instance, nothing is added. With dynamic-button clients and nothing
		/// staged, nothing is added either. Otherwise Apply is always added, plus Discard when text
		/// is staged. For example, an older client with nothing staged gets Apply on the button bar
		/// only.
		/// </summary>
		private void AddGroundLinkCommands(IService service, string instance, bool dynamicApplyButtonSupported, bool hasStagedConfiguration, ref List<IConfigurationDomainCommand> commands)
		{
			if (string.IsNullOrEmpty(instance))
			{
				// Single (global) instance setup is not supported by ground link.
				return;
			}

			// Do not add the ground commands if no staged configuration exists. Upon clicking Apply, the next step would determine that there is nothing
			// to apply. Previously, they were shown in any case. Invarying, it is necessary to remove the staged configuration on saving of the SRC configuration
			// or else the configuration sent to the server during next apply would revert the newly saved state.
			if (dynamicApplyButtonSupported && !hasStagedConfiguration)
			{
				return;
			}

			var applicationGuid = LocalAppContext.Guid.ToString();
			var serviceGuid = service.Guid.ToString();

			ExtendedVaultExtensionMethodSource groundCmdSource = new ExtendedVaultExtensionMethodSource()
			{
				Read = new ExtendedVaultExtensionMethodCall()
				{
					ApplicationGuid = applicationGuid,
					Service = serviceGuid,
					Instance = instance,
					Method = "PromptGroundApplyPassword",
					Input = null
				}
			};

			var groundApply = new ConfigurationDomainCommand()
			{
				ID = "PromptGroundApplyPassword",
				ExtensionMethod = new MethodSourceDefinition(groundCmdSource),
				DisplayName = Strings.GroundLink_ApplyButtonLabel,
				HelpText = "",
				ConfirmMessage = "",
				Locations = new List<ICommandLocation>()
				{
					new DomainMenuCommandLocation(31, "disk", true, false),
					new ConfigurationMenuCommandLocation(31, "disk", true, false),
					new ButtonBarCommandLocation(0, CommandButtonStyle.Text)
				},
				Blocking = true,
			};
			if (!hasStagedConfiguration)
			{
				// Removes the first two locations, which are the two menu entries, leaving only
				// the button bar; this depends on the order of the list above.
				groundApply.Locations.RemoveRange(0, 2);
			}

			var groundCmdRevertSource = new ExtendedVaultExtensionMethodSource()
			{
				Read = new ExtendedVaultExtensionMethodCall()
				{
					ApplicationGuid = applicationGuid,
					Service = serviceGuid,
					Instance = instance,
					Method = "GroundDiscard",
					Input = null
				}
			};

			var discardStagedConf = new ConfigurationDomainCommand()
			{
				ID = "GroundDiscard",
				ExtensionMethod = new MethodSourceDefinition(groundCmdRevertSource),
				DisplayName = Strings.GroundLink_DiscardStagedConfButtonLabel,
				HelpText = "",
				ConfirmMessage = "",
				Locations = new List<ICommandLocation>()
				{
					new DomainMenuCommandLocation(30, "arrowreturnthick-1-w", false, false),
					new ConfigurationMenuCommandLocation(30, "arrowreturnthick-1-w", false, false)
				},
				Blocking = true,
			};

			// Apply is added before Discard, so the commands keep that order in the result.
			commands.Add(groundApply);
			if (hasStagedConfiguration)
			{
				commands.Add(discardStagedConf);
			}
		}

		/// <summary>
		/// Adds the ground link commands to the JSON array returned by GetCommands. When no
		/// commands are added, the target's result is returned untouched, even if it is empty.
		/// </summary>
		private string AddGroundLinkCommands(IService service, string instance, string result, bool dynamicApplyButtonSupported)
		{
			var commands = new List<IConfigurationDomainCommand>();

			bool hasStagedConfiguration = stagedConfManager.GetStagedConfiguration
			(
				service: service,
				instance: instance,
				configuration: out string _
			);

			AddGroundLinkCommands(service, instance, dynamicApplyButtonSupported, hasStagedConfiguration, ref commands);

			if (commands.Count > 0)
			{
				// At this point the result must be JSON array text, because no empty-string
				// fallback is applied here.
				JArray resultJson = JArray.Parse(result);
				foreach (var c in commands)
				{
					JObject jsonCmd = JObject.FromObject(c);
					resultJson.Add(jsonCmd);
				}
				return resultJson.ToString(Formatting.None);
			}

			return result; // No changes made.
		}

	}
}
