/*
 * Declares plain serializable data shapes for score lookup tables, grouped as nested classes with
 * no logic. Each "Tabs" class wraps an array of one row type, so a whole table can be held as a
 * single object whose rows are indexed by an integer score field.
 */
using System;

namespace JalsaTia.Scripts;

public class TVPSCheckConfiguration
{
    [Serializable]
    public class Mental_Age
    {
        /// <summary>
        /// Integer key of the row; the seven columns below hold text, so their values are not
        /// limited to numbers.
        /// </summary>
        public int RawScore;
        
        public string DIS;
        public string MEM;
        public string SPA;
        public string CON;
        public string SEQ;
        public string FGR;
        public string CLO;
    }
    
    [Serializable]
    public class Mental_Age_Tabs
    {
        public Mental_Age[] Mental_Age_Tb;
    }
    
    [Serializable]
    public class Reference_Sub
    {
        /// <summary>
        /// Row links a scaled score to a standard score and a text rank.
        /// </summary>
        public int Scaled_Score;

        public int Standard_Score;
        public string Rank;
    }
    
    [Serializable]
    public class Reference_Sub_Tabs
    {
        public Reference_Sub[] Reference_Sub_tb;
    }
    
    [Serializable]
    public class Sum_Of_Mental_Age
    {
        public int Sum_Raw_Score;
        
        public string Age;
    }
    
    [Serializable]
    public class Sum_Of_Mental_Age_Tabs
    {
        public Sum_Of_Mental_Age[] Sum_Of_Mental_Age_Tb;
    }
    
    [Serializable]
    public class Sum_Of_Reference_Sub
    {
        public int Sum_Scaled_Score;

        public int Standard_Score;
    }
    
    [Serializable]
    public class Sum_Of_Reference_Sub_Tabs
    {
        public Sum_Of_Reference_Sub[] Sum_Of_Reference_Sub_tb;
    }
    
    [Serializable]
    public class Sum_Of_Rank
    {
        public int Standard_Score;
        public string Rank;
    }
    
    [Serializable]
    public class Sum_Of_Rank_Tabs
    {
        public Sum_Of_Rank[] Sum_Of_Rank_tb;
    }
    
    [Serializable]
    public class Processing_Sub
    {
        /// <summary>
        /// Uses the same seven column names as Mental_Age, but stores integers.
        /// </summary>
        public int RawScore;
        
        public int DIS;
        public int MEM;
        public int SPA;
        public int CON;
        public int SEQ;
        public int FGR;
        public int CLO;
    }
    
    [Serializable]
    public class ProcessingSubTable
    {
        /// <summary>
        /// Two separate arrays of the same row type live in one container.
        /// </summary>
        public Processing_Sub[] Processing_Sub_tb_1;
        public Processing_Sub[] Processing_Sub_tb_2;
    }
}
