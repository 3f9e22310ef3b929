using System;

namespace WebIO_TM
{
   class Ctavcrypt
    {
       // USed by both programs, make sure they match
       public string m_sKey = "YOUR_KEY_HERE";

       //---------------
       // 1. Encrypt
       //---------------
       public string tcrypt(string sMsg)
       {
           string sEMsg = "";
           int rd1 = 0;
           int rd2 = 0;
           string sActionKey = "";
           string s1 = "";
           char c1 = ' ';
           char c2 = ' ';
           int i = 0;
           int j = 0;
           int j2 = 0;
           int iCrumb = 0;
           int iPrev = 0;
           int iAccum = 0;

           System.Random rand3 = new System.Random(); // more efficient not to make new instances
           rd1 = rand3.Next(0, 58) + 65;
           rd2 = rand3.Next(0, 58) + 65;

           sActionKey = "" + (char)rd1 + (char)rd2 + m_sKey ;

           j = sMsg.Length;
           j2 = sActionKey.Length;

           for (i = 0; i < j; i++)
           {
               s1 = sActionKey.Substring(i % j2, 1);
               c2 = char.Parse(sMsg.Substring(i, 1));
               iCrumb = (int)c2;
               c1 = char.Parse(s1);
               iCrumb = iCrumb + (int)c1 + iPrev;   // Must use iCrumb in both
               if (iCrumb > 126)
               {  //offset to have ascii flow from 33 to 126
	               iCrumb = iCrumb - 94;
	               if (iCrumb > 126)
	               {  //offset to have ascii flow from 33 to 126
		               iCrumb = iCrumb - 94;
				   }
               }
               sEMsg = sEMsg + (char)iCrumb;
               iPrev = iCrumb % 24;
               iAccum = (iAccum + iCrumb) % 1024;
           }
           sEMsg = "@@@@880000" + (char)rd1 + (char)rd2 + sEMsg; // to do many kinds of versions

		   System.Console.WriteLine("sEMsg="+sEMsg);					// no need to send it back to main,
		   return sEMsg;
       }
       //---------------
       // 2. Decrypt
       //---------------
       public string tdecrypt(string sMsg)       // @@@@?=?=
       {
           string sUEMsg = "";
           string sTemp1 = "";
		   string s1 = "";
		   string s2 = "";
           char c1 = ' ';
           int iMask = 0;
           int i = 0;
           char c2 = ' ';
           int iCrumb = 0;
		   int j = 12;	// yes its fixed, just push up string buffer with the offset of 9, ok
		   int j2 = 0;
		   int j3 = 0;
		   int iAccum = 0;

		   try
		   {
			   sTemp1 = sMsg.Substring(10, 2);       // <<<<<<<<<<<this is the garbler, if not enough chars presented it fails
		   }
		   catch (System.ArgumentOutOfRangeException)
		   {
			   return sUEMsg;  // nothing to return as error for this version
		   }
		   sTemp1 +=m_sKey;
		   j2 = sMsg.Length;
		   j3 = sTemp1.Length;
		   iAccum = 0;
           
		   for (i = j; i < j2; i++)
           {
			   s1 = sTemp1.Substring((i - j) % j3, 1);
               c1 = char.Parse(s1);
               iMask = (int)c1;
               s2 = sMsg.Substring(i, 1);
               c2 = char.Parse(s2);
               iCrumb = (int)c2;
               iCrumb -= iAccum;             // carry from the previous encrypted char
          	   iCrumb -= iMask;          // a fixed value, first two chars are XORED (variable that have been read already)
               if (iCrumb < 33)           //  so should use im(mask);
	           {
                   iCrumb += 94;         // this obfuscates the value more, I may remove for speed
                       if (iCrumb < 33)
                       { 
					      iCrumb += 94;					
					   }
               }
               sUEMsg = sUEMsg + (char)iCrumb;
               iAccum = (int)c2 % 24;
           }
		   System.Console.WriteLine("sUEMsg="+sUEMsg);	
		   return sUEMsg;
       }
    }
}
