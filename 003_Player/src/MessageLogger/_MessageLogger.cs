/*
 * Declares a class with static file name and path strings and an instance StreamWriter field.
 */
using System.IO;


namespace MessageLogger
{
	public class _MessageLogger
	{
		static string FileName1;
        static string Path1;

        StreamWriter sr;
	}
}
