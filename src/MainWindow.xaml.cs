/*
 * Runs a timed multiple-choice test in a WPF window. Button_Click fills the TEMP_QUEST table
 * through QUESTFill, which calls a Firebird stored procedure. AnsB_Click then records each answer,
 * updates the ExamSet counters and moves to the next unanswered row until every question has an
 * answer. A one-second System.Timers.Timer drives Tick on the UI thread, which updates the clock
 * and ends the run at ten minutes. EndExam scores the run through pass, adds an Exam record to the
 * bound history list and shows the result; tab 1 is the start screen, 2 the running test and 3 the
 * result.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ExamPlace2.Properties;
using System.Threading;
using System.Timers;
using System.Windows.Threading;
using FirebirdSql.Data.FirebirdClient;

namespace ExamPlace2
{
    /// <summary>
    /// Observable, so a list bound to the ResExam resource shows each record as soon as EndExam
    /// inserts it.
    /// </summary>
    public class Exams : System.Collections.ObjectModel.ObservableCollection<Exam> { }

    /// <summary>
    /// One finished attempt: candidate name, category, elapsed-time text, date and pass flag.
    /// Setters assign only when the value differs and raise no change notification, so a bound view
    /// shows the values as they were when the record was inserted.
    /// </summary>
    public class Exam
    {
        private string m_FIO;
        private string m_CATEGORY;
        private string m_TYPE;
        private DateTime m_DATE_EXAM;
        private string m_TIME_EXAM;
        private bool m_PASS;

        //ctor
        public Exam()
        {
            // Strings start empty rather than null; DATE_EXAM and PASS keep their default values.
            m_FIO = string.Empty;
            m_CATEGORY = string.Empty;
            m_TYPE = string.Empty;
            m_TIME_EXAM = string.Empty;
        }

        public string CATEGORY
        {
            get { return m_CATEGORY;}
            set
            {
                if (value != m_CATEGORY)
                {
                    m_CATEGORY = value;
                }
            }
        }

        public DateTime DATE_EXAM
        {
            get { return m_DATE_EXAM; }
            set
            {
                if (DateTime.Compare(value, m_DATE_EXAM) != 0)
                {
                    m_DATE_EXAM = value;
                }
            }
        }

        public string FIO
        {
            get { return m_FIO; }
            set
            {
                if (value != m_FIO)
                {
                    m_FIO = value;
                }
            }
        }

        public bool PASS
        {
            get { return m_PASS; }
            set
            {
                if (value != m_PASS)
                {
                    m_PASS = value;
                }
            }
        }

        public string TIME_EXAM
        {
            get { return m_TIME_EXAM; }
            set
            {
                if (value != m_TIME_EXAM)
                {
                    m_TIME_EXAM = value;
                }
            }
        }

        public string TYPE
        {
            get { return m_TYPE; }
            set
            {
                if (value != m_TYPE)
                {
                    m_TYPE = value;
                }
            }
        }

    }

    /// <summary>
    /// State of the current run. Button_Click sets wrong_count equal to q_count, and each correctly
    /// answered question lowers it by one, so unanswered questions count as wrong. a_count counts
    /// questions that have received at least one answer.
    /// </summary>
    public class ExamSet
    {
        private int m_c_id;
        private string m_c_fio;
        private string m_vpp;
        private int m_pp;
        private string m_rank;
        private string m_rank_name;
        private DateTime m_tnow;
        private DateTime m_start_time;
        private int m_q_count;
        private int m_a_count;
        private int m_wrong_count;

        public ExamSet()
        {
            // Counters start at zero; Button_Click resets them again at the start of each run.
            m_q_count = 0;
            m_a_count = 0;
            m_wrong_count = 0;
        }

        public int c_id
        {
            get { return m_c_id; }
            set
            {
                if (value != m_c_id)
                {
                    m_c_id = value;
                }
            }
        }

        public string c_fio
        {
            get { return m_c_fio; }
            set
            {
                if (value != m_c_fio)
                {
                    m_c_fio = value;
                }
            }
        }

        public string vpp
        {
            get { return m_vpp; }
            set
            {
                if (value != m_vpp)
                {
                    m_vpp = value;
                }
            }
        }

        public int pp
        {
            get { return m_pp; }
            set
            {
                if (value != m_pp)
                {
                    m_pp = value;
                }
            }
        }

        public string rank
        {
            get { return m_rank; }
            set
            {
                if (value != m_rank)
                {
                    m_rank = value;
                }
            }
        }

        public string rank_name
        {
            get { return m_rank_name; }
            set
            {
                if (value != m_rank_name)
                {
                    m_rank_name = value;
                }
            }
        }

        public DateTime tnow
        {
            get
            {
                return m_tnow;
            }
            set
            {
                if (DateTime.Compare(value, m_tnow) != 0)
                {
                    m_tnow = value;
                }
            }
        }
        public DateTime start_time
        {
            get
            {
                return m_start_time;
            }
            set
            {
                if (DateTime.Compare(value, m_start_time) != 0)
                {
                    m_start_time = value;
                }
            }
        }

        public int q_count
        {
            get { return m_q_count; }
            set
            {
                if (value != m_q_count)
                {
                    m_q_count = value;
                }
            }
        }

        public int a_count
        {
            get { return m_a_count; }
            set
            {
                if (value != m_a_count)
                {
                    m_a_count = value;
                }
            }
        }

        public int wrong_count
        {
            get { return m_wrong_count; }
            set
            {
                if (value != m_wrong_count)
                {
                    m_wrong_count = value;
                }
            }
        }

    }
    

    
	public partial class MainWindow : Window
	{
        /// <summary>
        /// Resources looked up in the constructor; ExPlaceSource views TEMP_QUEST, and its current
        /// item is the question on screen.
        /// </summary>
        public ExPlace_DataSet ExPlace_DataSet;
		private CollectionViewSource ExPlaceSource;
        private CollectionViewSource EXAMBindingSource;
        private CollectionViewSource CATEGORYSource;

        ExamPlace2.Properties.Settings MySet;

        /// <summary>
        /// Set to 2 when a run starts, to 3 when it ends and to 0 after the automatic return to the
        /// start tab.
        /// </summary>
        private int status = 0;

        /// <summary>
        /// Elapsed-time text from the most recent Tick, copied into the Exam record by EndExam; it
        /// keeps its old value until Tick runs.
        /// </summary>
        private string c_time = "";
        private int w_id = -1;
      
		/// <summary>
		/// Fires on a thread-pool thread, so Timer_Tick hands the work to the dispatcher.
		/// </summary>
		private System.Timers.Timer _Timer;
		private Exams _Exams;
		private ExamSet _ExamSet;
        private string _DataDir = "";
        /// <summary>
        /// Opacity fade for BGrid, rebuilt by myButtonAnimation; it stays null until BGrid has been
        /// found.
        /// </summary>
        private Storyboard myStoryboard;

        /// <summary>
        /// Firebird connection settings used by every QUESTFill call.
        /// </summary>
        private const string cs = "initial catalog=EXAM_TEST.FDB;user id=SYSDBA;password=YOUR_PASSWORD;server type=1;clientlibrary=fbclient.dll;character set=WIN1251";

        /// <summary>
        /// Replaces TEMP_QUEST with the rows returned by the NEW_EXAM2 stored procedure. If opening
        /// fails, the table is cleared, the error is shown and the query is skipped because the
        /// state check fails. A query error also leaves the table empty, which Button_Click treats
        /// as having no questions.
        /// </summary>
        public void QUESTFill() {

            FbConnection fb = new FbConnection(cs);

            try {fb.Open();
            }
            catch (Exception ex) {
                ExPlace_DataSet.TEMP_QUEST.Clear();
                MessageBox.Show(ex.Message, "Ошибка базы данных");
            }

            if (fb.State == ConnectionState.Open) {

                try
                {
                    using (FbCommand fb_com = fb.CreateCommand())
                    {
                        fb_com.CommandType = CommandType.StoredProcedure;
                        fb_com.CommandText = "NEW_EXAM2";
                        // The category code passed to the procedure is fixed here.
                        FbParameter fbparam = new FbParameter("KOD_CAT", FbDbType.VarChar);
                        fbparam.Value = "G0";
                        fb_com.Parameters.Add(fbparam);

                        using (FbDataReader fb_read = fb_com.ExecuteReader())
                        {
                            // Clearing before Load keeps rows from a previous run out of the new
                            // test.
                            ExPlace_DataSet.TEMP_QUEST.Clear();
                            ExPlace_DataSet.TEMP_QUEST.Load(fb_read);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ExPlace_DataSet.TEMP_QUEST.Clear();
                    MessageBox.Show(ex.Message, "Ошибка базы данных");
                }

            
            }
            // Reached on both the success and the failure paths, because neither catch rethrows.
            fb.Dispose();
		}
		
		public MainWindow() {

			
			InitializeComponent();

            // Settings come from the window's MySettings resource, so XAML bindings and this code
            // share one instance; Reload rereads the stored values.
            MySet = (ExamPlace2.Properties.Settings)(this.FindResource("MySettings"));

			ExPlace_DataSet = ((ExPlace_DataSet)(this.FindResource("ExPlace_DataSet")));
            ExPlaceSource = ((CollectionViewSource)(this.FindResource("ExPlaceSource")));
            EXAMBindingSource = ((CollectionViewSource)(this.FindResource("EXAMBindingSource")));
									
			_Exams = (Exams)(this.FindResource("ResExam"));



            MySet.Reload();
			
			_ExamSet = new ExamSet();
			// Ticks every second and repeats, but Window_Loaded starts it, not the constructor.
			_Timer = new System.Timers.Timer(1000);
			_Timer.AutoReset = true;


			_Timer.Elapsed += Timer_Tick;
		}
		
		/// <summary>
		/// Returns to the start tab and resets the candidate fields to a fixed trial-run entry,
		/// storing command as c_id. Counters are left alone here; Button_Click resets them.
		/// </summary>
		private void ActivateExam( int command)
		{
			_ExamSet.c_id = command;
			_ExamSet.vpp = "";
			_ExamSet.c_fio = "ПРОБНОЕ ТЕСТИРОВАНИЕ";
			TabCtrl.SelectedIndex = 1;
		}
		
		private void AnsB_Click(object sender, RoutedEventArgs e)
		{
            // The button's Tag holds the chosen answer number as text; a non-numeric Tag makes
            // Convert.ToInt32 throw.
            int answer = Convert.ToInt32((string)(((FrameworkElement)sender).Tag));
            
            int rightAnswer = ((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).RIGHT_ANSWER;

            // Read before ANSWER is overwritten, so it tells whether this is a re-answer; it
            // controls both the wrong_count undo and the a_count increment.
            bool answered = !((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).IsANSWERNull();
            // Undo the decrement from an earlier correct answer before rescoring, so each question
            // lowers wrong_count at most once. With 20 questions, wrong_count starts at 20 and a
            // correct answer gives 19. Changing that answer to a wrong one adds 1 back, giving 20,
            // and sets PASS to 0. Answering correctly again then gives 19.
            if (answered && ((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).PASS == 1)
            {
                _ExamSet.wrong_count++;
            }

            ((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).ANSWER = answer;

			if (answer != rightAnswer)
			{
				((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).PASS = 0;
				
			}
			else
			{
                ((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).PASS = 1;
				_ExamSet.wrong_count--;
			}

            ((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).EndEdit();
        			
			this.UpdateLayout();


			// Only a question's first answer counts toward a_count.
			if (!answered)
			{
				_ExamSet.a_count++;
			}
			
			// a_count equal to q_count means every row has an answer and the run ends; otherwise
			// the view moves on.
			if (_ExamSet.a_count != _ExamSet.q_count)
			{
                
                // Move forward to the next row whose ANSWER is null, wrapping to the first row
                // past the end. The loop stops because a_count below q_count guarantees at least
                // one such row. Example: rows 1 to 5, row 3 just answered, rows 2 and 4
                // unanswered; the view moves to row 4 and stops.
                if (ExPlaceSource.View.MoveCurrentToNext())
                {
                    while (!((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).IsANSWERNull())
                    {
                        if (!(ExPlaceSource.View.MoveCurrentToNext()))
                        {
                            ExPlaceSource.View.MoveCurrentToFirst();
                        }
                    }


                }
                else
                {
                    // At the last row, scan forward from the first row instead.
                    ExPlaceSource.View.MoveCurrentToFirst();
                    while (!((ExPlace_DataSet.TEMP_QUESTRow)((System.Data.DataRowView)ExPlaceSource.View.CurrentItem).Row).IsANSWERNull())
                    {
                        ExPlaceSource.View.MoveCurrentToNext();
                    }
                  
                }

                // Replays the fade for the new question; myStoryboard exists only once BGrid has
                // been found and myButtonAnimation has run.
                myStoryboard.Begin();
				

			}
			else
			{
				// Every question is answered, so the run is scored now rather than at the time
				// limit.
				EndExam();
			}
		}

        
		
		/// <summary>
		/// BGrid lives inside the ContentControlControlTemplate applied to ControlCont, so it is
		/// looked up by name in that template after loading; the fade can only be built once it is
		/// found.
		/// </summary>
		private void BGrid_Loaded(object sender, RoutedEventArgs e)
		{
            
			if (BGrid == null)
			{
				BGrid = ((System.Windows.Controls.Grid)(((System.Windows.Controls.ControlTemplate)(this.FindResource("ContentControlControlTemplate"))).FindName("BGrid", ControlCont)));
				
				if (BGrid != null)
				{
					myButtonAnimation();
				}
			}
						
		}
		
		private Grid BGrid;
		
		/// <summary>
		/// Starts a run: loads questions, points the view at the first one, and sets wrong_count to
		/// the question count so each question counts as wrong until answered correctly.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			this.ActivateExam(0);

            

            this.QUESTFill(); 
            this.ExPlaceSource.View.MoveCurrentToFirst();


           
			int tc = this.ExPlace_DataSet.TEMP_QUEST.Rows.Count;
			_ExamSet.q_count = tc;
			_ExamSet.a_count = 0;
			_ExamSet.wrong_count = _ExamSet.q_count;
			
			// With no rows, including after a failed load, the window stays on the start tab.
			if (tc > 0)
			{
				_ExamSet.start_time = DateTime.Now;
				// tsp is effectively zero here, so the clock starts at 00:00 in green.
				TimeSpan tsp = DateTime.Now -_ExamSet.start_time;
				status = 2;
				TimeLabel.Content = tsp.ToString("mm\\:ss");
                TimeLabel.Foreground = System.Windows.Media.Brushes.Green;

				this.TabCtrl.SelectedIndex = 2;
				
				// The fade is rebuilt and started only if BGrid has already been found.
				if (BGrid != null)
				{
					this.myButtonAnimation();
					myStoryboard.Begin();
				}
				
			}
			else
			{
				ActivateExam(0);
			}


		}
		/*Пробное*/
		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			this.ActivateExam(0);
		}
		/*Настройки*/
		private void Button_Click_2(object sender, RoutedEventArgs e)
		{
			// After the modal settings dialog closes, settings are reread and the fade is rebuilt
			// so a changed tb duration applies; the rebuild happens only once ControlCont has
			// loaded.
			SettingsWindow myWindow = new SettingsWindow();
			myWindow.ShowDialog();

            
            MySet.Reload();
			
			if (this.ControlCont.IsLoaded) 
			{
				this.myButtonAnimation();
			}

            

		}
		/*ОТМЕНА*/
		private void Button_Click_Cancel(object sender, RoutedEventArgs e)
		{
			// On Yes, the run is dropped without an Exam record and the start tab is shown; the
			// clock stops updating because Tick acts only on tab 2.
			MessageBoxResult result = MessageBox.Show("Вы уверены что хотите прервать тестирование?", "Завершение тестирования", MessageBoxButton.YesNo);
			if (result == MessageBoxResult.Yes)
			{
				ActivateExam(0);
			}


		}

		

		/// <summary>
		/// Processes pending dispatcher work. ExitFrame is queued at Background priority, below
		/// input and rendering, and PushFrame runs a nested message loop until ExitFrame clears
		/// Continue, so higher-priority work queued earlier runs first.
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
		public void DoEvents()
		{
			DispatcherFrame frame = new DispatcherFrame();

			Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background,
			new DispatcherOperationCallback(ExitFrame), frame);
			Dispatcher.PushFrame(frame);
		}

        /// <summary>
        /// Ends the nested frame pushed by DoEvents.
        /// </summary>
        public object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            return null;
        }
		
		/// <summary>
		/// Builds an Exam record from the current run and c_time, inserts it at the head of _Exams,
		/// shows the pass or fail message on tab 3, then opens ResultWindow through Print.
		/// </summary>
		private void EndExam()
		{
			// pass returns 1 only when fewer than two questions are counted wrong.
			int p = this.pass();
			string s = "";

            Exam exam = new Exam();
            exam.DATE_EXAM = DateTime.Now;
            exam.FIO = _ExamSet.c_fio;
            exam.CATEGORY = _ExamSet.rank_name;
            exam.TIME_EXAM = this.c_time;
		
			if (p != 1)
			{
                s = _ExamSet.c_fio + "\r\n\r\n" + "Вы не сдали теорию по гражданскому оружию\r\n";
				exam.PASS = false;
				s += _ExamSet.rank_name;
                ELabel.Foreground = System.Windows.Media.Brushes.Red; 
			}
			else
			{
                s = _ExamSet.c_fio + "\r\n\r\n" + "Вы успешно сдали теорию по гражданскому оружию\r\n";
				exam.PASS = true;
				s += _ExamSet.rank_name;

                ELabel.Foreground = System.Windows.Media.Brushes.Green;
				
			}
			// Inserted at index 0 so the newest attempt comes first, and the view's current item
			// is moved to it.
			_Exams.Insert(0, exam);
            EXAMBindingSource.View.MoveCurrentToFirst();
            		
			ELabel.Text = s;
		    ELabel.TextAlignment = TextAlignment.Center;

            
			// Leaving tab 2 stops Tick from updating the clock or calling EndExam again.
			this.TabCtrl.SelectedIndex = 3;
            status = 3;

		

			Print(this._ExamSet, 0);
			
		
			// Unless MySet.b is set, the result stays on screen for MySet.tnb seconds and the
			// window then returns to the start tab. DoEvents before the pause lets the result tab
			// render, because Thread.Sleep holds the UI thread.
			if (!MySet.b)
			{
				this.DoEvents();
                Thread.Sleep(1000*MySet.tnb);
				this.DoEvents();
				this.ActivateExam(0);
                this.status = 0;
			}
			
		}

		public delegate void ExDelegate(string msg);
		/// <summary>
		/// Lets Timer_Tick queue Tick on the dispatcher.
		/// </summary>
		public delegate void TickDelegate();
		public delegate void CancelExDelegate(int i);
		public delegate void PrintDelegate(int i);
		
		private void GridSplitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
		{
			MySet.Save();
		}
		
		/// <summary>
		/// Builds a fresh opacity fade on BGrid, from 0 to 1 over MySet.tb, stopping the previous
		/// storyboard first so two fades never run together. It only builds the storyboard; callers
		/// call Begin.
		/// </summary>
		private void myButtonAnimation()
		{
			if (myStoryboard!= null)
			{
				myStoryboard.Stop();
			}
			Duration duration = new Duration(this.MySet.tb.TimeSpan);
			DoubleAnimation doubleAnimation = new DoubleAnimation();
			doubleAnimation.From = 0.0;
			doubleAnimation.To = 1.0;
			doubleAnimation.Duration = duration;
            myStoryboard = new Storyboard();
			myStoryboard.Children.Add(doubleAnimation);
			Storyboard.SetTarget(doubleAnimation, this.BGrid);
			Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath(Button.OpacityProperty));
		}
		
		/// <summary>
		/// A pass requires wrong_count below 2. With 20 questions, 19 correct gives 1 and passes;
		/// 18 correct, with the rest wrong or unanswered, gives 2 and fails.
		/// </summary>
		private int pass()
		{
			int _pass = 0;			
			if (_ExamSet.wrong_count < 2) 
			{
				_pass = 1;
			}
			else
			{
				_pass = 0;
			}
							
			return _pass;
		}
		
		/// <summary>
		/// Shows ResultWindow modally with the same question source, so it lists this run's
		/// TEMP_QUEST rows; EndExam waits here until it closes.
		/// </summary>
		private void Print(ExamSet E, int i)
		{
			ResultWindow myWindow = new ResultWindow();
			myWindow.ExPlaceSource.Source = this.ExPlaceSource.Source;
			myWindow.ShowDialog();
	
		}
		
		private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			// ValueChanged can fire while InitializeComponent sets the slider's initial value,
			// before MySet is assigned.
			if (MySet!=null)
			{
				MySet.Save();
			}
		}
		
		
		
		/// <summary>
		/// Keeps only the selected tab visible, from index 1 upward; this handler never hides tab
		/// 0.
		/// </summary>
		private void TabCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			int count = TabCtrl.Items.Count-1;
			for (int i = 1; i <=  count; i++) 
			{
				TabItem tabItem;
				
				if (TabCtrl.SelectedIndex == i)
				{
					tabItem = (TabItem)(TabCtrl.Items[i]);				
					tabItem.Visibility = Visibility.Visible;
				}
				else
				{
					tabItem = (TabItem)(TabCtrl.Items[i]);				
					tabItem.Visibility = Visibility.Hidden;
				}
			}
		}
		
		/// <summary>
		/// Works only while tab 2 is shown. tsp.Minutes picks the colour: under 6 green, 6 to 7
		/// orange, 8 to 9 red, and at 10 EndExam runs. For example, 7:30 elapsed gives Minutes 7
		/// and orange.
		/// </summary>
		private void Tick()
		{

			if (this.TabCtrl.SelectedIndex == 2) {

				_ExamSet.tnow = DateTime.Now;
				TimeSpan tsp = DateTime.Now - _ExamSet.start_time;
				TimeLabel.Content = tsp.ToString("mm\\:ss");
                c_time = tsp.ToString("mm\\:ss");
				if (tsp.Minutes >= 10) 
				{
					EndExam();	
				}
				else if (tsp.Minutes >= 8) 
				{
                    TimeLabel.Foreground = System.Windows.Media.Brushes.Red;
				}
				else if (tsp.Minutes >= 6) 
				{
                    TimeLabel.Foreground = System.Windows.Media.Brushes.Orange;
				}
				else if (tsp.Minutes < 6) 
				{
                    TimeLabel.Foreground = System.Windows.Media.Brushes.Green;
				}
			}
		}
		
		/// <summary>
		/// Runs on a thread-pool thread; BeginInvoke queues Tick on the UI thread because Tick
		/// touches controls.
		/// </summary>
		private void Timer_Tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			Dispatcher.BeginInvoke(new TickDelegate(Tick));
		}
		
		/// <summary>
		/// Closing is refused while a run is on tab 2; otherwise the timer is stopped so no further
		/// ticks are queued while the window closes.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			
			if (TabCtrl.SelectedIndex != 2) 
			{
				e.Cancel = false;
				_Timer.Enabled = false; 
			}
			else
			{
				e.Cancel = true;

			}
			
		}

		
		/// <summary>
		/// Starts the clock and shows the start tab; Tick ignores ticks until a run switches to tab
		/// 2.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			w_id = 1;
            MySet.Reload();
			
			_Timer.Start();
			this.ActivateExam(0);
		}
    }
}
