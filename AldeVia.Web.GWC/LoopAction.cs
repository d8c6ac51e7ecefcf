namespace AldeVia.Web.GWC {
    /* runs the children Times times, or until the run is stopped when Times is negative */
    public class LoopAction : IntermediaAction {
        private int times;

        public LoopAction(string label, int times) : base(label) {
            this.times = times;
        }

        public int Times {
            get { return this.times; }
            set { this.times = value; }
        }

        protected override void Run(WorkSpace workSpace) {
            for (int i = 0; this.times < 0 || i < this.times; i++)
                base.Run(workSpace);
        }
    }
}
