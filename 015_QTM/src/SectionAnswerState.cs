/*
 * Plain holder that pairs a section identifier with an integer duration; it can be created empty
 * and filled through the properties, or set at once with the two-argument constructor.
 */
using System;

namespace QTM
{
    public class SectionAnswerState:Object
    {
        private String _id;
        private int _duration;
        public SectionAnswerState(){}
        public SectionAnswerState(String id, int duration)
        {
            _id = id;
            _duration = duration;
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }
    }
}
