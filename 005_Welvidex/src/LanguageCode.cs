/*
 * Names interface languages as integers 0 to 21; eLanguageEndMark comes one past the last, so it
 * equals the number of languages.
 */
#region enum

internal enum LanguageCode
{
 eEnglishInternational=0,			
 eFrancais=1,					
 eRomanian=2,					
 eDeutsch=3,					
 ePolish=4,						
 eCesky=5,						
 eNederlands=6,					
 eRussian=7,
 eSpanish=8, 
 eEnglish=9,
 eUSEnglish=10,
 eHungarian=11,
 eChinese=12,									/* Simplified Chinese */
 eTraditionalChinese=13, 
 eJapanese=14, 
 eGreek=15,
 eUSFrench=16,
 eItalian=17,
 eSouthAfrica=18,
 ePortuguese=19,
 eIndian=20,
 eSpanishAmericas=21,


 eLanguageEndMark
};
#endregion
