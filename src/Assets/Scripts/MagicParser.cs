/*
 * Turns a space-separated chant into a tree of Token objects and runs it. On first use, reflection
 * finds every Token subclass with a constant "signature" field and parses it into a Word, keyed by
 * its name. ParseSong reads the words right to left, so each word takes as arguments the tokens
 * already built for the words after it: "pof ema ois ema" builds ema, then ois(ema), then ema,
 * then pof(ema, ois(ema)). The token left on top becomes the root, and Chant runs it with a
 * context holding the caster.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using Tokens;


public class MagicParser
{

	static Dictionary<String, Word> WORD_DICT;
	class Word
	{
		public string name;
		public Argument[] arguments;
		public String returnType;
		public System.Type tokenClass;
		
		public Word(string name, String returnType, Argument[] arguments, Type tokenClass) 
		{
			this.name = name;
			this.arguments = arguments;
			this.returnType = returnType;
			this.tokenClass = tokenClass;
		}
	}

	class Argument
	{
		public String type;
		public bool optional;
		
		public Argument(String type, bool optional)
		{
			this.type = type;
			this.optional = optional;
		}
	}

	/// <summary>
	/// Example: "(chanters) kloka [chanters]" gives return type "chanters", name "kloka" and one
	/// optional "chanters" argument.
	/// </summary>
	static Word ParseWord(String definition, System.Type tokenClass)
	{
		String[] split = definition.Split(' ');
		// Trim out parentheses
		String returnType = split[0].Trim("()".ToCharArray());
		String name = split[1];

		List<Argument> parsedArguments = new List<Argument>();

		if (split.Length > 2) {
			for (int i = 2; i < split.Length; i++) {
				String argument = split[i];
				// Trim out brackets, if present
				bool optional = false;
				if (argument[0] == '[') {
					optional = true;
				}

				Argument parsedArgument = new Argument(argument.Trim("[]".ToCharArray()), optional);
				parsedArguments.Add(parsedArgument);
			}
		}

		return new Word(name, returnType, parsedArguments.ToArray(), tokenClass);
	}

	/// <summary>
	/// Pops a token only when its type string matches the next expected argument, keeping signature
	/// order. An optional mismatch is skipped, so later arguments shift down. Once the stack is
	/// empty every remaining argument is left out, and the array can be shorter than args.
	/// </summary>
	static Token[] PopArguments(Argument[] args, Stack<Token> stack)
	{
		List<Token> popArgs = new List<Token>();
		foreach (Argument arg in args) {
			try {
				Token next_token = stack.Peek();
				if (next_token != null) {
					if (next_token.type == arg.type) {
						popArgs.Add(stack.Pop());
					} else {
						if (!arg.optional) {
							throw new Exception("Required argument not found: " + arg.type);
						}
						continue;
					}
				}
			} catch (System.InvalidOperationException) {
				// The stack is empty, so dummy out the rest of the arguments
			}
		}

		return popArgs.ToArray();
	}

	static Dictionary<String, Word> GenerateWordDictionary()
	{
		Type[] assemblyTypes = Assembly.GetExecutingAssembly().GetTypes();
		Dictionary<String, Word> dict = new Dictionary<String, Word>();
		foreach (Type t in assemblyTypes) {
			// Token itself and the subclasses without a signature field, such as FilterToken,
			// never become words. Two classes with the same word name make dict.Add throw.
			if (t.IsSubclassOf(typeof(Token))) {
				FieldInfo fieldInfo = t.GetField("signature");
				if (fieldInfo != null) {
					String signature = (fieldInfo.GetRawConstantValue() as String);
					Word word = ParseWord(signature, t);
					dict.Add(word.name, word);
				}
			}
		}


		return dict;
	}
	static Dictionary<String, Word> GetWordDict()
	{
		if (WORD_DICT == null) {
			WORD_DICT = GenerateWordDictionary();
		}
		return WORD_DICT;
	}

	public static Token ParseSong(String song)
	{
		String[] words = song.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		Stack<Token> stack = new Stack<Token>();

		for (int i = words.Length - 1; i >= 0; i--) {
			// A word missing from the dictionary throws KeyNotFoundException here.
			Word currentWord = MagicParser.GetWordDict()[words[i]];

			Token[] tokens = PopArguments(currentWord.arguments, stack);

			Token newToken = Activator.CreateInstance(currentWord.tokenClass) as Token;
			newToken.SetArguments(tokens);
			newToken.name = currentWord.name;
			// The type must be set here because PopArguments matches on it when the words to the
			// left are parsed.
			newToken.type = currentWord.returnType;

			stack.Push(newToken);
		}

		// An empty song leaves the stack empty, so Pop throws.
		return stack.Pop();
	}

	public static void Chant(string song, Chanter chanter) 
	{
		Token root = ParseSong(song);
		ChantContext context = new ChantContext(chanter);
		root.Chant(context);
	}

}
