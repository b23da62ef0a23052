using System;
using Utilities;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace App.Net
{
    /// <summary>
    /// Used to hold information about a task.
    /// </summary>
    [Serializable()]
    public class Task : Element
    {
        #region Attributes
        public int EstimatedHours;
        public int WorkedHours;
        public bool Active;
        public CalenderDate EarliestStartDate;
        public CalenderDate ExpectedEndDate;
        public String Predecessors;
        public int FinishWithTaskId;
        /// <summary>
        /// A completion percentage from 0 to 100.
        /// </summary>
        public int IsState; // The state is used to tell what stage a task has reached.
        // 0 % not activated
        // 100 % finished
        [XmlIgnore]
        public int TargetState; // Can be used to tell output at each day/week
        public String Notes;
        [XmlIgnore]
        private Color color;
        #endregion Attributes

        #region Properties
        /// <summary>
        /// Color is kept as an int so that the task color survives XML serialization.
        /// </summary>
        public int Argb
        {
            get { return this.color.ToArgb(); }
            set { this.color = Color.FromArgb(value); }
        }//Argb
        public List<Predecessor> PredecessorList;
        public List<SkilledWorker> SkilledWorkerList;
        #endregion Properties

        #region Constructor
        /// <summary>
        /// The lists are created here so that code adding skilled workers and predecessors never
        /// finds them null.
        /// </summary>
        public Task()
        {
            this.SkilledWorkerList = new List<SkilledWorker>();
            this.PredecessorList = new List<Predecessor>();
            // Both dates use the current clock; AddTask overrides the start with the project start
            // date.
            this.EarliestStartDate = new CalenderDate(DateTime.Now);
            this.ExpectedEndDate = new CalenderDate(DateTime.Now.AddDays(30));
            this.color = Color.Black;
        }//Task()
        #endregion Constructor

        public int RemainingHours
        {
            get
            {
                // E.g. 40 estimated hours at state 25 gives 75 * 40 / 100 = 30; integer division
                // rounds down.
                return (100 - this.IsState) * this.EstimatedHours / 100;
            }// get
        }//RemainingHours
    }//class Task
}//namespace
