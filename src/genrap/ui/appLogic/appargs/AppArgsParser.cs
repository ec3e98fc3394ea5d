/*
 * Turns a command line into an AppArgs value, starting from the supplied defaults and replacing
 * fields as the arguments are read from left to right. getArgType classifies each argument, by its
 * file extension if it has one and otherwise by exact switch text. parseArg then applies it and
 * reports whether it also used up the following argument. The first bad argument sets the error
 * flag, which stops the loop, and tryParse then returns null instead of a partial result. Later
 * arguments overwrite earlier ones, so their order matters.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.ui.appLogic.appargs.types;
using genrap.ui.appLogic.helpers;
using ocean.common;

namespace genrap.ui.appLogic.appargs
{
	public class AppArgsParser
	{
		/// <summary>
		/// Defaults used where no argument overrides them: no documents to open, a read-write
		/// config mode with no config file, the boolean flags off and no font directories.
		/// </summary>
		public static readonly AppArgs DEFAULT_ARGS = AppArgs.create(ArgsOpenDoc.create(ArgsOpenUfn.createNone(), ArgsOpenGrs.createEmpty(), null, false, false), ConfigInfo.create(null, ConfigMode.createReadWrite(), false), false, false, false, false, ArgsDirs.EMPTY, null);

		/// <summary>
		/// Switches are matched case-sensitively against exactly this text, while file extensions
		/// are matched ignoring case.
		/// </summary>
		public const string ARGS_HELP = "[fileName.grs] [fileName.ufn] [fileName.rep] [fileName.conf] [-logSql] [-r] [-u] [-l lang] [-ttfs dir;...] [-q] [-confReadOnly] [-paramsReadOnly]";

		private AppArgs appargs;

		private bool error;

		private AppArgsParser(AppArgs defargs)
		{
			this.appargs = defargs;
			this.error = false;
		}

		public static AppArgs tryParse(string[] args, AppArgs defargs)
		{
			AppArgsParser cfgparser = new AppArgsParser(defargs);
			cfgparser.parseArgs(args);
			// A new parser is made for each call, so the error flag and the partial result never
			// carry over between calls.
			return cfgparser.hasError() ? null : cfgparser.getResult();
		}

		private bool hasError()
		{
			return this.error;
		}

		private AppArgs getResult()
		{
			return this.appargs;
		}

		private void parseArgs(string[] args)
		{
			// The loop stops at the first error and skips null entries. When parseArg has used the
			// next argument, i advances once more, so '-l en' is read as one option and 'en' is
			// not classified on its own.
			for (int i = 0; i < args.Length && !this.error; i++)
			{
				string text = args[i];
				bool flag = text != null && this.parseArg(text, this.tryNextArg(i + 1, args));
				if (flag)
				{
					i++;
				}
			}
		}

		private string tryNextArg(int ix, string[] args)
		{
			string result;
			if (ix < args.Length)
			{
				result = args[ix];
			}
			else
			{
				result = null;
			}
			return result;
		}

		private bool parseArg(string arg, string nextArgOrNull)
		{
			bool result = false;
			ArgType argType = AppArgsParser.getArgType(arg);
			if (argType.isLang())
			{
				result = true;
				// The language is stored even when it is missing; the error flag makes tryParse
				// discard the result anyway.
				this.error = nextArgOrNull == null;
				this.appargs = this.appargs.setLang(nextArgOrNull);
			}
			else
			{
				if (argType.isTtfs())
				{
					result = true;
					this.parseTtfs(nextArgOrNull);
				}
				else
				{
					if (argType.isUnknown())
					{
						this.error = true;
					}
					else
					{
						if (argType.isGrs())
						{
							this.setGrsFile(arg);
						}
						else
						{
							if (argType.isUfn())
							{
								this.setUfnFile(arg);
							}
							else
							{
								if (argType.isRepository())
								{
									this.setRepository(arg);
								}
								else
								{
									if (argType.isUserMode())
									{
										this.appargs = this.appargs.setUserMode(true);
									}
									else
									{
										if (argType.isLogSql())
										{
											this.appargs = this.appargs.setLogSql(true);
										}
										else
										{
											// A config file, -q and -confReadOnly all change only
											// the ConfigInfo part, through updConfig.
											if (argType.isConfig() || argType.isQuietMode() || argType.isConfReadOnly())
											{
												this.appargs = this.appargs.setConfig(AppArgsParser.updConfig(arg, this.appargs.getConfig()));
											}
											else
											{
												if (argType.isReadOnlyParamsMode())
												{
													this.appargs = this.appargs.setReadOnlyParamsMode(true);
												}
												else
												{
													// Reached only for a kind not handled above;
													// getArgType returns none.
													throw Err.err();
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		private void setGrsFile(string filePath)
		{
			// If the path cannot be resolved, the argument is kept as typed. Both .grs and .xml
			// files arrive here.
			string text = FileHelper.tryGetFilePath(filePath);
			text = text ?? filePath;
			ArgsOpenDoc argsOpenDoc = this.appargs.getDocs();
			argsOpenDoc = argsOpenDoc.setGrs(ArgsOpenGrs.createFile(text));
			this.appargs = this.appargs.setDocs(argsOpenDoc);
		}

		private void setUfnFile(string filePath)
		{
			string text = FileHelper.tryGetFilePath(filePath);
			text = text ?? filePath;
			ArgsOpenDoc argsOpenDoc = this.appargs.getDocs();
			argsOpenDoc = argsOpenDoc.setUfn(ArgsOpenUfn.createFile(text));
			this.appargs = this.appargs.setDocs(argsOpenDoc);
		}

		/// <summary>
		/// A .rep argument names a repository file. '-r' has no extension and only switches
		/// repository mode on.
		/// </summary>
		private void setRepository(string arg)
		{
			bool flag = AppArgsParser.isFileName(arg);
			if (flag)
			{
				string text = FileHelper.tryGetFilePath(arg);
				text = text ?? arg;
				ArgsOpenDoc argsOpenDoc = this.appargs.getDocs();
				argsOpenDoc = argsOpenDoc.setRepositoryFile(text);
				this.appargs = this.appargs.setDocs(argsOpenDoc);
			}
			else
			{
				this.appargs = this.appargs.setRepository(true);
			}
		}

		private void parseTtfs(string argOrNull)
		{
			// The value after -ttfs must be present and must not itself classify as a switch or a
			// known file type: '-ttfs -q' is an error, while '-ttfs fonts;more' is accepted.
			// Directories are appended, so several -ttfs options add up.
			bool flag = argOrNull == null || !AppArgsParser.getArgType(argOrNull).eq(ArgType.createUnknown());
			if (flag)
			{
				this.error = true;
			}
			else
			{
				ArgsDirs ttfs = this.appargs.getTtfs();
				this.appargs = this.appargs.setTtfs(ttfs.concat(AppArgsParser.getArgsDirs(argOrNull)));
			}
		}

		private static ArgType getArgType(string args)
		{
			ArgType argType = ArgType.createUnknown();
			// An argument with an extension is never compared with the switches, and an
			// unrecognised extension such as .txt stays unknown, which makes parsing fail.
			string text = AppArgsParser.tryGetExtension(args);
			bool flag = text != null;
			if (flag)
			{
				bool flag2 = StringImpl.equalsIgnoreCase(text, "grs") || StringImpl.equalsIgnoreCase(text, "xml");
				if (flag2)
				{
					argType = ArgType.createGrs();
				}
				else
				{
					bool flag3 = StringImpl.equalsIgnoreCase(text, "ufn");
					if (flag3)
					{
						argType = ArgType.createUfn();
					}
					else
					{
						bool flag4 = StringImpl.equalsIgnoreCase(text, "rep");
						if (flag4)
						{
							argType = ArgType.createRepository();
						}
						else
						{
							bool flag5 = StringImpl.equalsIgnoreCase(text, "conf");
							if (flag5)
							{
								argType = ArgType.createConfig();
							}
						}
					}
				}
			}
			else
			{
				bool flag6 = StringImpl.equals(args, "-l");
				if (flag6)
				{
					argType = ArgType.createLang();
				}
				else
				{
					bool flag7 = StringImpl.equals(args, "-r");
					if (flag7)
					{
						argType = ArgType.createRepository();
					}
					else
					{
						bool flag8 = StringImpl.equals(args, "-u");
						if (flag8)
						{
							argType = ArgType.createUserMode();
						}
						else
						{
							bool flag9 = StringImpl.equals(args, "-confReadOnly");
							if (flag9)
							{
								argType = ArgType.createConfReadOnly();
							}
							else
							{
								bool flag10 = StringImpl.equals(args, "-logSql");
								if (flag10)
								{
									argType = ArgType.createLogSql();
								}
								else
								{
									bool flag11 = StringImpl.equals(args, "-ttfs");
									if (flag11)
									{
										argType = ArgType.createTtfs();
									}
									else
									{
										bool flag12 = StringImpl.equals(args, "-paramsReadOnly");
										if (flag12)
										{
											argType = ArgType.createReadOnlyParamsMode();
										}
									}
								}
							}
						}
					}
				}
				// -q is tested outside the chain, but since every switch is a distinct string it
				// only ever replaces Unknown.
				bool flag13 = StringImpl.equals(args, "-q");
				if (flag13)
				{
					argType = ArgType.createQuietMode();
				}
			}
			return argType;
		}

		private static ConfigInfo updConfig(string arg, ConfigInfo config)
		{
			ArgType argType = AppArgsParser.getArgType(arg);
			bool flag = argType.isConfig();
			if (flag)
			{
				// Naming a config file turns quiet mode off, so '-q a.conf' ends with quiet off
				// while 'a.conf -q' ends with it on.
				config = config.setConfigFile(arg).setQuietMode(false);
			}
			else
			{
				bool flag2 = argType.isQuietMode();
				if (flag2)
				{
					config = config.setQuietMode(true);
				}
				else
				{
					bool flag3 = argType.isConfReadOnly();
					if (flag3)
					{
						config = config.setConfigMode(ConfigMode.createReadOnly());
					}
					else
					{
						if (!argType.isGrs() && !argType.isUfn() && !argType.isUnknown() && !argType.isLang() && !argType.isRepository() && !argType.isUserMode() && !argType.isLogSql() && !argType.isTtfs() && !argType.isLang() && !argType.isReadOnlyParamsMode())
						{
							throw Err.err();
						}
					}
				}
			}
			return config;
		}

		private static bool isFileName(string arg)
		{
			int num = (AppArgsParser.tryGetExtension(arg) != null) ? 1 : 0;
			return num != 0;
		}

		private static string tryGetExtension(string fileName)
		{
			// A dot at index 0 counts as no extension, so '.conf' gives null. A trailing dot gives
			// an empty extension, which matches no type and stays unknown.
			int num = StringImpl.lastIndexOf(fileName, ".");
			string result;
			if (num <= 0)
			{
				result = null;
			}
			else
			{
				result = StringImpl.substring(fileName, num + 1);
			}
			return result;
		}

		private static ArgsDirs getArgsDirs(string arg)
		{
			ArgsDirs argsDirs = ArgsDirs.EMPTY;
			int start = 0;
			// 59 is the character code of ';', the separator shown in ARGS_HELP. Pieces shorter
			// than two characters are dropped, and the final piece is dropped too when it is
			// shorter than two: 'a;bc;def' gives bc and def.
			int end = StringImpl.indexOf(arg, 59, start);
			while (end != -1)
			{
				if (end - start > 1)
				{
					argsDirs = argsDirs.add(StringImpl.substring(arg, start, end));
				}
				start = end + 1;
				end = StringImpl.indexOf(arg, 59, start);
			}
			if (start < StringImpl.length(arg) - 1)
			{
				argsDirs = argsDirs.add(StringImpl.substring(arg, start));
			}
			return argsDirs;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
