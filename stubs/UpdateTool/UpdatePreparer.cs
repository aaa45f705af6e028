namespace SuperMap.Update { public class UpdatePreparer { static void Main() {} } }
